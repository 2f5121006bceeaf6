using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MinLMExplorer
{
   public partial class MainForm
   {
      private IContainer components = null;

      private MenuStrip menuStrip1;
      private ToolStripMenuItem FileToolStripMenuItem;
      private ToolStripMenuItem OpenToolStripMenuItem;
      private GroupBox ParametersGroupBox;
      private TextBox RetCodeTextBox;
      private Label label2;
      private TextBox RTextBox;
      private Label label1;
      private ComboBox MethodComboBox;
      private Label label9;
      private Label label8;
      private Label label7;
      private TextBox X0TextBox;
      private Label label6;
      private TextBox BTextBox;
      private Label label5;
      private TextBox ATextBox;
      private Label label4;
      private TextBox CTextBox;
      private Label label3;
      private TextBox Y0TextBox;
      private Panel GraphPanel;
      private Label MaxYLabel;
      private Label MinYLabel;
      private ListBox DataListBox;
      private StatusStrip statusStrip1;
      private ToolStripStatusLabel SourceColorToolStripStatusLabel;
      private ToolStripStatusLabel SourceToolStripStatusLabel;
      private ToolStripStatusLabel CalculatedColorToolStripStatusLabel;
      private ToolStripStatusLabel CalculatedToolStripStatusLabel;
      private TextBox X0InitTextBox;
      private TextBox AInitTextBox;
      private TextBox CInitTextBox;
      private TextBox BInitTextBox;
      private TextBox Y0InitTextBox;
      private Button DrawButton;
      private Button CalculateButton;
      private TextBox SOSTextBox;
      private Label label12;
      private Label label11;
      private Label label10;
      private GroupBox groupBox1;
      private TextBox textBox1;
      private TextBox Y0MaxTextBox;
      private TextBox Y0MinTextBox;
      private TextBox X0MaxTextBox;
      private TextBox X0MinTextBox;
      private TextBox CMaxTextBox;
      private TextBox CMinTextBox;
      private TextBox BMaxTextBox;
      private TextBox BMinTextBox;
      private Label label14;
      private TextBox AMaxTextBox;
      private TextBox AMinTextBox;
      private Label label13;
      private Label MinXLabel;
      private Label MaxXLabel;
      private GroupBox groupBox2;
      private Label RFlagLabel;
      private Label PositiveBFlagLabel;
      private Label MaxAmpFlagLabel;
      private Label MinAmpFlagLabel;
      private Label BendFlagLabel;
      private Label OverallFlagLabel;

      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code

      private void InitializeComponent()
      {
         menuStrip1 = new MenuStrip();
         FileToolStripMenuItem = new ToolStripMenuItem();
         OpenToolStripMenuItem = new ToolStripMenuItem();
         ParametersGroupBox = new GroupBox();
         Y0MaxTextBox = new TextBox();
         Y0MinTextBox = new TextBox();
         X0MaxTextBox = new TextBox();
         X0MinTextBox = new TextBox();
         CMaxTextBox = new TextBox();
         CMinTextBox = new TextBox();
         BMaxTextBox = new TextBox();
         BMinTextBox = new TextBox();
         label14 = new Label();
         AMaxTextBox = new TextBox();
         AMinTextBox = new TextBox();
         label13 = new Label();
         DrawButton = new Button();
         CalculateButton = new Button();
         SOSTextBox = new TextBox();
         label12 = new Label();
         label11 = new Label();
         label10 = new Label();
         X0InitTextBox = new TextBox();
         DataListBox = new ListBox();
         AInitTextBox = new TextBox();
         CInitTextBox = new TextBox();
         MethodComboBox = new ComboBox();
         label9 = new Label();
         BInitTextBox = new TextBox();
         label8 = new Label();
         label7 = new Label();
         X0TextBox = new TextBox();
         Y0InitTextBox = new TextBox();
         label6 = new Label();
         BTextBox = new TextBox();
         label5 = new Label();
         ATextBox = new TextBox();
         label4 = new Label();
         CTextBox = new TextBox();
         label3 = new Label();
         Y0TextBox = new TextBox();
         label2 = new Label();
         RTextBox = new TextBox();
         label1 = new Label();
         RetCodeTextBox = new TextBox();
         GraphPanel = new Panel();
         MaxYLabel = new Label();
         MinYLabel = new Label();
         statusStrip1 = new StatusStrip();
         SourceColorToolStripStatusLabel = new ToolStripStatusLabel();
         SourceToolStripStatusLabel = new ToolStripStatusLabel();
         CalculatedColorToolStripStatusLabel = new ToolStripStatusLabel();
         CalculatedToolStripStatusLabel = new ToolStripStatusLabel();
         groupBox1 = new GroupBox();
         textBox1 = new TextBox();
         MinXLabel = new Label();
         MaxXLabel = new Label();
         groupBox2 = new GroupBox();
         OverallFlagLabel = new Label();
         BendFlagLabel = new Label();
         MinAmpFlagLabel = new Label();
         MaxAmpFlagLabel = new Label();
         PositiveBFlagLabel = new Label();
         RFlagLabel = new Label();
         menuStrip1.SuspendLayout();
         ParametersGroupBox.SuspendLayout();
         statusStrip1.SuspendLayout();
         groupBox1.SuspendLayout();
         groupBox2.SuspendLayout();
         SuspendLayout();
         //
         // menuStrip1
         //
         menuStrip1.Items.AddRange(new ToolStripItem[] { FileToolStripMenuItem });
         menuStrip1.Location = new Point(0, 0);
         menuStrip1.Name = "menuStrip1";
         menuStrip1.Size = new Size(650, 24);
         menuStrip1.TabIndex = 0;
         menuStrip1.Text = "MainMenuStrip";
         //
         // FileToolStripMenuItem
         //
         FileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { OpenToolStripMenuItem });
         FileToolStripMenuItem.Name = "FileToolStripMenuItem";
         FileToolStripMenuItem.Size = new Size(35, 20);
         FileToolStripMenuItem.Text = "File";
         //
         // OpenToolStripMenuItem
         //
         OpenToolStripMenuItem.Name = "OpenToolStripMenuItem";
         OpenToolStripMenuItem.Size = new Size(152, 22);
         OpenToolStripMenuItem.Text = "Open";
         OpenToolStripMenuItem.Click += new EventHandler(OpenToolStripMenuItem_Click);
         //
         // ParametersGroupBox
         //
         ParametersGroupBox.Controls.Add(Y0MaxTextBox);
         ParametersGroupBox.Controls.Add(Y0MinTextBox);
         ParametersGroupBox.Controls.Add(X0MaxTextBox);
         ParametersGroupBox.Controls.Add(X0MinTextBox);
         ParametersGroupBox.Controls.Add(CMaxTextBox);
         ParametersGroupBox.Controls.Add(CMinTextBox);
         ParametersGroupBox.Controls.Add(BMaxTextBox);
         ParametersGroupBox.Controls.Add(BMinTextBox);
         ParametersGroupBox.Controls.Add(label14);
         ParametersGroupBox.Controls.Add(AMaxTextBox);
         ParametersGroupBox.Controls.Add(AMinTextBox);
         ParametersGroupBox.Controls.Add(label13);
         ParametersGroupBox.Controls.Add(DrawButton);
         ParametersGroupBox.Controls.Add(CalculateButton);
         ParametersGroupBox.Controls.Add(SOSTextBox);
         ParametersGroupBox.Controls.Add(label12);
         ParametersGroupBox.Controls.Add(label11);
         ParametersGroupBox.Controls.Add(label10);
         ParametersGroupBox.Controls.Add(X0InitTextBox);
         ParametersGroupBox.Controls.Add(DataListBox);
         ParametersGroupBox.Controls.Add(AInitTextBox);
         ParametersGroupBox.Controls.Add(CInitTextBox);
         ParametersGroupBox.Controls.Add(MethodComboBox);
         ParametersGroupBox.Controls.Add(label9);
         ParametersGroupBox.Controls.Add(BInitTextBox);
         ParametersGroupBox.Controls.Add(label8);
         ParametersGroupBox.Controls.Add(label7);
         ParametersGroupBox.Controls.Add(X0TextBox);
         ParametersGroupBox.Controls.Add(Y0InitTextBox);
         ParametersGroupBox.Controls.Add(label6);
         ParametersGroupBox.Controls.Add(BTextBox);
         ParametersGroupBox.Controls.Add(label5);
         ParametersGroupBox.Controls.Add(ATextBox);
         ParametersGroupBox.Controls.Add(label4);
         ParametersGroupBox.Controls.Add(CTextBox);
         ParametersGroupBox.Controls.Add(label3);
         ParametersGroupBox.Controls.Add(Y0TextBox);
         ParametersGroupBox.Controls.Add(label2);
         ParametersGroupBox.Controls.Add(RTextBox);
         ParametersGroupBox.Controls.Add(label1);
         ParametersGroupBox.Controls.Add(RetCodeTextBox);
         ParametersGroupBox.Location = new Point(12, 71);
         ParametersGroupBox.Name = "ParametersGroupBox";
         ParametersGroupBox.Size = new Size(627, 190);
         ParametersGroupBox.TabIndex = 3;
         ParametersGroupBox.TabStop = false;
         ParametersGroupBox.Text = "Параметры";
         //
         // Y0MaxTextBox
         //
         Y0MaxTextBox.Location = new Point(429, 133);
         Y0MaxTextBox.Name = "Y0MaxTextBox";
         Y0MaxTextBox.Size = new Size(90, 20);
         Y0MaxTextBox.TabIndex = 50;
         Y0MaxTextBox.TextAlign = HorizontalAlignment.Right;
         Y0MaxTextBox.KeyDown += new KeyEventHandler(InitCoeff_KeyDown);
         //
         // Y0MinTextBox
         //
         Y0MinTextBox.Location = new Point(333, 133);
         Y0MinTextBox.Name = "Y0MinTextBox";
         Y0MinTextBox.Size = new Size(90, 20);
         Y0MinTextBox.TabIndex = 48;
         Y0MinTextBox.TextAlign = HorizontalAlignment.Right;
         Y0MinTextBox.KeyDown += new KeyEventHandler(InitCoeff_KeyDown);
         //
         // X0MaxTextBox
         //
         X0MaxTextBox.Location = new Point(429, 107);
         X0MaxTextBox.Name = "X0MaxTextBox";
         X0MaxTextBox.Size = new Size(90, 20);
         X0MaxTextBox.TabIndex = 46;
         X0MaxTextBox.TextAlign = HorizontalAlignment.Right;
         X0MaxTextBox.KeyDown += new KeyEventHandler(InitCoeff_KeyDown);
         //
         // X0MinTextBox
         //
         X0MinTextBox.Location = new Point(333, 107);
         X0MinTextBox.Name = "X0MinTextBox";
         X0MinTextBox.Size = new Size(90, 20);
         X0MinTextBox.TabIndex = 44;
         X0MinTextBox.TextAlign = HorizontalAlignment.Right;
         X0MinTextBox.KeyDown += new KeyEventHandler(InitCoeff_KeyDown);
         //
         // CMaxTextBox
         //
         CMaxTextBox.Location = new Point(429, 81);
         CMaxTextBox.Name = "CMaxTextBox";
         CMaxTextBox.Size = new Size(90, 20);
         CMaxTextBox.TabIndex = 42;
         CMaxTextBox.TextAlign = HorizontalAlignment.Right;
         CMaxTextBox.KeyDown += new KeyEventHandler(InitCoeff_KeyDown);
         //
         // CMinTextBox
         //
         CMinTextBox.Location = new Point(333, 81);
         CMinTextBox.Name = "CMinTextBox";
         CMinTextBox.Size = new Size(90, 20);
         CMinTextBox.TabIndex = 40;
         CMinTextBox.TextAlign = HorizontalAlignment.Right;
         CMinTextBox.KeyDown += new KeyEventHandler(InitCoeff_KeyDown);
         //
         // BMaxTextBox
         //
         BMaxTextBox.Location = new Point(429, 55);
         BMaxTextBox.Name = "BMaxTextBox";
         BMaxTextBox.Size = new Size(90, 20);
         BMaxTextBox.TabIndex = 38;
         BMaxTextBox.TextAlign = HorizontalAlignment.Right;
         BMaxTextBox.KeyDown += new KeyEventHandler(InitCoeff_KeyDown);
         //
         // BMinTextBox
         //
         BMinTextBox.Location = new Point(333, 55);
         BMinTextBox.Name = "BMinTextBox";
         BMinTextBox.Size = new Size(90, 20);
         BMinTextBox.TabIndex = 36;
         BMinTextBox.TextAlign = HorizontalAlignment.Right;
         BMinTextBox.KeyDown += new KeyEventHandler(InitCoeff_KeyDown);
         //
         // label14
         //
         label14.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
         label14.AutoSize = true;
         label14.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
         label14.Location = new Point(331, 13);
         label14.Name = "label14";
         label14.Size = new Size(46, 12);
         label14.TabIndex = 35;
         label14.Text = "Минимум";
         //
         // AMaxTextBox
         //
         AMaxTextBox.Location = new Point(429, 29);
         AMaxTextBox.Name = "AMaxTextBox";
         AMaxTextBox.Size = new Size(90, 20);
         AMaxTextBox.TabIndex = 33;
         AMaxTextBox.TextAlign = HorizontalAlignment.Right;
         AMaxTextBox.KeyDown += new KeyEventHandler(InitCoeff_KeyDown);
         //
         // AMinTextBox
         //
         AMinTextBox.Location = new Point(333, 29);
         AMinTextBox.Name = "AMinTextBox";
         AMinTextBox.Size = new Size(90, 20);
         AMinTextBox.TabIndex = 31;
         AMinTextBox.TextAlign = HorizontalAlignment.Right;
         AMinTextBox.KeyDown += new KeyEventHandler(InitCoeff_KeyDown);
         //
         // label13
         //
         label13.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
         label13.AutoSize = true;
         label13.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
         label13.Location = new Point(427, 13);
         label13.Name = "label13";
         label13.Size = new Size(51, 12);
         label13.TabIndex = 30;
         label13.Text = "Максимум";
         //
         // DrawButton
         //
         DrawButton.Location = new Point(525, 159);
         DrawButton.Name = "DrawButton";
         DrawButton.Size = new Size(90, 25);
         DrawButton.TabIndex = 29;
         DrawButton.Text = "Построить";
         DrawButton.UseVisualStyleBackColor = true;
         DrawButton.Click += new EventHandler(DrawButton_Click);
         //
         // CalculateButton
         //
         CalculateButton.Location = new Point(237, 159);
         CalculateButton.Name = "CalculateButton";
         CalculateButton.Size = new Size(282, 25);
         CalculateButton.TabIndex = 28;
         CalculateButton.Text = "Рассчитать по введенным значениям";
         CalculateButton.UseVisualStyleBackColor = true;
         CalculateButton.Click += new EventHandler(CalculateButton_Click);
         //
         // SOSTextBox
         //
         SOSTextBox.Location = new Point(112, 162);
         SOSTextBox.Name = "SOSTextBox";
         SOSTextBox.ReadOnly = true;
         SOSTextBox.Size = new Size(87, 20);
         SOSTextBox.TabIndex = 27;
         SOSTextBox.TextAlign = HorizontalAlignment.Right;
         //
         // label12
         //
         label12.AutoSize = true;
         label12.Location = new Point(6, 159);
         label12.Name = "label12";
         label12.Size = new Size(97, 26);
         label12.TabIndex = 26;
         label12.Text = "Сумма квадратов\r\nотклонений";
         //
         // label11
         //
         label11.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
         label11.AutoSize = true;
         label11.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
         label11.Location = new Point(523, 13);
         label11.Name = "label11";
         label11.Size = new Size(94, 12);
         label11.TabIndex = 25;
         label11.Text = "Расчетные значения";
         //
         // label10
         //
         label10.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
         label10.AutoSize = true;
         label10.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
         label10.Location = new Point(235, 13);
         label10.Name = "label10";
         label10.Size = new Size(97, 12);
         label10.TabIndex = 24;
         label10.Text = "Начальные значения";
         //
         // X0InitTextBox
         //
         X0InitTextBox.Location = new Point(237, 107);
         X0InitTextBox.Name = "X0InitTextBox";
         X0InitTextBox.Size = new Size(90, 20);
         X0InitTextBox.TabIndex = 23;
         X0InitTextBox.TextAlign = HorizontalAlignment.Right;
         X0InitTextBox.KeyDown += new KeyEventHandler(InitCoeff_KeyDown);
         //
         // DataListBox
         //
         DataListBox.FormattingEnabled = true;
         DataListBox.Location = new Point(70, 16);
         DataListBox.Name = "DataListBox";
         DataListBox.Size = new Size(129, 56);
         DataListBox.TabIndex = 0;
         DataListBox.SelectedIndexChanged += new EventHandler(DataListBox_SelectedIndexChanged);
         //
         // AInitTextBox
         //
         AInitTextBox.Location = new Point(237, 29);
         AInitTextBox.Name = "AInitTextBox";
         AInitTextBox.Size = new Size(90, 20);
         AInitTextBox.TabIndex = 20;
         AInitTextBox.TextAlign = HorizontalAlignment.Right;
         AInitTextBox.KeyDown += new KeyEventHandler(InitCoeff_KeyDown);
         //
         // CInitTextBox
         //
         CInitTextBox.Location = new Point(237, 81);
         CInitTextBox.Name = "CInitTextBox";
         CInitTextBox.Size = new Size(90, 20);
         CInitTextBox.TabIndex = 20;
         CInitTextBox.TextAlign = HorizontalAlignment.Right;
         CInitTextBox.KeyDown += new KeyEventHandler(InitCoeff_KeyDown);
         //
         // MethodComboBox
         //
         MethodComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
         MethodComboBox.FormattingEnabled = true;
         MethodComboBox.Location = new Point(112, 83);
         MethodComboBox.Name = "MethodComboBox";
         MethodComboBox.Size = new Size(87, 21);
         MethodComboBox.TabIndex = 18;
         MethodComboBox.SelectedIndexChanged += new EventHandler(MethodComboBox_SelectedIndexChanged);
         //
         // label9
         //
         label9.AutoSize = true;
         label9.Location = new Point(6, 81);
         label9.Name = "label9";
         label9.Size = new Size(103, 26);
         label9.TabIndex = 17;
         label9.Text = "Метод вычисления\r\nматрицы Якоби";
         //
         // BInitTextBox
         //
         BInitTextBox.Location = new Point(237, 55);
         BInitTextBox.Name = "BInitTextBox";
         BInitTextBox.Size = new Size(90, 20);
         BInitTextBox.TabIndex = 22;
         BInitTextBox.TextAlign = HorizontalAlignment.Right;
         BInitTextBox.KeyDown += new KeyEventHandler(InitCoeff_KeyDown);
         //
         // label8
         //
         label8.AutoSize = true;
         label8.Location = new Point(6, 19);
         label8.Name = "label8";
         label8.Size = new Size(58, 26);
         label8.TabIndex = 16;
         label8.Text = "Исходные\r\nданные";
         //
         // label7
         //
         label7.AutoSize = true;
         label7.Location = new Point(218, 110);
         label7.Name = "label7";
         label7.Size = new Size(18, 13);
         label7.TabIndex = 15;
         label7.Text = "x0";
         //
         // X0TextBox
         //
         X0TextBox.Location = new Point(525, 107);
         X0TextBox.Name = "X0TextBox";
         X0TextBox.Size = new Size(90, 20);
         X0TextBox.TabIndex = 14;
         X0TextBox.TextAlign = HorizontalAlignment.Right;
         X0TextBox.KeyDown += new KeyEventHandler(Coeff_KeyDown);
         //
         // Y0InitTextBox
         //
         Y0InitTextBox.Location = new Point(237, 133);
         Y0InitTextBox.Name = "Y0InitTextBox";
         Y0InitTextBox.Size = new Size(90, 20);
         Y0InitTextBox.TabIndex = 19;
         Y0InitTextBox.TextAlign = HorizontalAlignment.Right;
         Y0InitTextBox.KeyDown += new KeyEventHandler(InitCoeff_KeyDown);
         //
         // label6
         //
         label6.AutoSize = true;
         label6.Location = new Point(218, 58);
         label6.Name = "label6";
         label6.Size = new Size(13, 13);
         label6.TabIndex = 13;
         label6.Text = "b";
         //
         // BTextBox
         //
         BTextBox.Location = new Point(525, 55);
         BTextBox.Name = "BTextBox";
         BTextBox.Size = new Size(90, 20);
         BTextBox.TabIndex = 12;
         BTextBox.TextAlign = HorizontalAlignment.Right;
         BTextBox.KeyDown += new KeyEventHandler(Coeff_KeyDown);
         //
         // label5
         //
         label5.AutoSize = true;
         label5.Location = new Point(218, 32);
         label5.Name = "label5";
         label5.Size = new Size(13, 13);
         label5.TabIndex = 11;
         label5.Text = "a";
         //
         // ATextBox
         //
         ATextBox.Location = new Point(525, 29);
         ATextBox.Name = "ATextBox";
         ATextBox.Size = new Size(90, 20);
         ATextBox.TabIndex = 10;
         ATextBox.TextAlign = HorizontalAlignment.Right;
         ATextBox.KeyDown += new KeyEventHandler(Coeff_KeyDown);
         //
         // label4
         //
         label4.AutoSize = true;
         label4.Location = new Point(218, 84);
         label4.Name = "label4";
         label4.Size = new Size(13, 13);
         label4.TabIndex = 9;
         label4.Text = "c";
         //
         // CTextBox
         //
         CTextBox.Location = new Point(525, 81);
         CTextBox.Name = "CTextBox";
         CTextBox.Size = new Size(90, 20);
         CTextBox.TabIndex = 8;
         CTextBox.TextAlign = HorizontalAlignment.Right;
         CTextBox.KeyDown += new KeyEventHandler(Coeff_KeyDown);
         //
         // label3
         //
         label3.AutoSize = true;
         label3.Location = new Point(218, 136);
         label3.Name = "label3";
         label3.Size = new Size(18, 13);
         label3.TabIndex = 7;
         label3.Text = "y0";
         //
         // Y0TextBox
         //
         Y0TextBox.Location = new Point(525, 133);
         Y0TextBox.Name = "Y0TextBox";
         Y0TextBox.Size = new Size(90, 20);
         Y0TextBox.TabIndex = 6;
         Y0TextBox.TextAlign = HorizontalAlignment.Right;
         Y0TextBox.KeyDown += new KeyEventHandler(Coeff_KeyDown);
         //
         // label2
         //
         label2.AutoSize = true;
         label2.Location = new Point(6, 139);
         label2.Name = "label2";
         label2.Size = new Size(100, 13);
         label2.TabIndex = 5;
         label2.Text = "Коэф. корреляции";
         //
         // RTextBox
         //
         RTextBox.Location = new Point(112, 136);
         RTextBox.Name = "RTextBox";
         RTextBox.ReadOnly = true;
         RTextBox.Size = new Size(87, 20);
         RTextBox.TabIndex = 4;
         RTextBox.TextAlign = HorizontalAlignment.Right;
         //
         // label1
         //
         label1.AutoSize = true;
         label1.Location = new Point(6, 113);
         label1.Name = "label1";
         label1.Size = new Size(134, 13);
         label1.TabIndex = 3;
         label1.Text = "Код завершения расчета";
         //
         // RetCodeTextBox
         //
         RetCodeTextBox.Location = new Point(146, 110);
         RetCodeTextBox.Name = "RetCodeTextBox";
         RetCodeTextBox.ReadOnly = true;
         RetCodeTextBox.Size = new Size(53, 20);
         RetCodeTextBox.TabIndex = 2;
         RetCodeTextBox.TextAlign = HorizontalAlignment.Right;
         //
         // GraphPanel
         //
         GraphPanel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
         GraphPanel.BackColor = SystemColors.Window;
         GraphPanel.Location = new Point(44, 312);
         GraphPanel.Name = "GraphPanel";
         GraphPanel.Size = new Size(594, 400);
         GraphPanel.TabIndex = 4;
         GraphPanel.Paint += new PaintEventHandler(GraphPanel_Paint);
         //
         // MaxYLabel
         //
         MaxYLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
         MaxYLabel.AutoSize = true;
         MaxYLabel.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
         MaxYLabel.Location = new Point(9, 312);
         MaxYLabel.Name = "MaxYLabel";
         MaxYLabel.Size = new Size(23, 12);
         MaxYLabel.TabIndex = 17;
         MaxYLabel.Text = "max";
         //
         // MinYLabel
         //
         MinYLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
         MinYLabel.AutoSize = true;
         MinYLabel.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
         MinYLabel.Location = new Point(8, 699);
         MinYLabel.Name = "MinYLabel";
         MinYLabel.Size = new Size(20, 12);
         MinYLabel.TabIndex = 18;
         MinYLabel.Text = "min";
         //
         // statusStrip1
         //
         statusStrip1.Items.AddRange(new ToolStripItem[] { SourceColorToolStripStatusLabel, SourceToolStripStatusLabel, CalculatedColorToolStripStatusLabel, CalculatedToolStripStatusLabel });
         statusStrip1.Location = new Point(0, 737);
         statusStrip1.Name = "statusStrip1";
         statusStrip1.Size = new Size(650, 22);
         statusStrip1.TabIndex = 19;
         statusStrip1.Text = "statusStrip1";
         //
         // SourceColorToolStripStatusLabel
         //
         SourceColorToolStripStatusLabel.BackColor = Color.FromArgb(0, 64, 0);
         SourceColorToolStripStatusLabel.ForeColor = Color.White;
         SourceColorToolStripStatusLabel.Name = "SourceColorToolStripStatusLabel";
         SourceColorToolStripStatusLabel.Size = new Size(19, 17);
         SourceColorToolStripStatusLabel.Text = "    ";
         SourceColorToolStripStatusLabel.Click += new EventHandler(ToggleSourceGraph_Click);
         //
         // SourceToolStripStatusLabel
         //
         SourceToolStripStatusLabel.Name = "SourceToolStripStatusLabel";
         SourceToolStripStatusLabel.Size = new Size(105, 17);
         SourceToolStripStatusLabel.Text = " - Исходная кривая";
         SourceToolStripStatusLabel.Click += new EventHandler(ToggleSourceGraph_Click);
         //
         // CalculatedColorToolStripStatusLabel
         //
         CalculatedColorToolStripStatusLabel.BackColor = Color.Red;
         CalculatedColorToolStripStatusLabel.ForeColor = Color.White;
         CalculatedColorToolStripStatusLabel.Name = "CalculatedColorToolStripStatusLabel";
         CalculatedColorToolStripStatusLabel.Size = new Size(19, 17);
         CalculatedColorToolStripStatusLabel.Text = "    ";
         CalculatedColorToolStripStatusLabel.Click += new EventHandler(ToggleCalculatedGraph_Click);
         //
         // CalculatedToolStripStatusLabel
         //
         CalculatedToolStripStatusLabel.Name = "CalculatedToolStripStatusLabel";
         CalculatedToolStripStatusLabel.Size = new Size(109, 17);
         CalculatedToolStripStatusLabel.Text = " - Расчетная кривая";
         CalculatedToolStripStatusLabel.Click += new EventHandler(ToggleCalculatedGraph_Click);
         //
         // groupBox1
         //
         groupBox1.Controls.Add(textBox1);
         groupBox1.Location = new Point(12, 27);
         groupBox1.Name = "groupBox1";
         groupBox1.Size = new Size(627, 38);
         groupBox1.TabIndex = 21;
         groupBox1.TabStop = false;
         groupBox1.Text = "Регрессионная модель";
         //
         // textBox1
         //
         textBox1.BorderStyle = BorderStyle.None;
         textBox1.Font = new Font("Verdana", 9.75F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(204)));
         textBox1.Location = new Point(9, 15);
         textBox1.Name = "textBox1";
         textBox1.ReadOnly = true;
         textBox1.Size = new Size(606, 16);
         textBox1.TabIndex = 0;
         textBox1.Text = "f=y0+c*x+a*(exp(b*(x-x0))/(1+exp(b*(x-x0))))";
         //
         // MinXLabel
         //
         MinXLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
         MinXLabel.AutoSize = true;
         MinXLabel.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
         MinXLabel.Location = new Point(42, 715);
         MinXLabel.Name = "MinXLabel";
         MinXLabel.Size = new Size(20, 12);
         MinXLabel.TabIndex = 22;
         MinXLabel.Text = "min";
         //
         // MaxXLabel
         //
         MaxXLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
         MaxXLabel.AutoSize = true;
         MaxXLabel.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
         MaxXLabel.Location = new Point(624, 715);
         MaxXLabel.Name = "MaxXLabel";
         MaxXLabel.Size = new Size(23, 12);
         MaxXLabel.TabIndex = 23;
         MaxXLabel.Text = "max";
         //
         // groupBox2
         //
         groupBox2.Controls.Add(RFlagLabel);
         groupBox2.Controls.Add(PositiveBFlagLabel);
         groupBox2.Controls.Add(MaxAmpFlagLabel);
         groupBox2.Controls.Add(MinAmpFlagLabel);
         groupBox2.Controls.Add(BendFlagLabel);
         groupBox2.Controls.Add(OverallFlagLabel);
         groupBox2.Location = new Point(12, 267);
         groupBox2.Name = "groupBox2";
         groupBox2.Size = new Size(626, 39);
         groupBox2.TabIndex = 24;
         groupBox2.TabStop = false;
         groupBox2.Text = "Критерии фильтрации";
         //
         // OverallFlagLabel
         //
         OverallFlagLabel.AutoSize = true;
         OverallFlagLabel.BackColor = Color.Silver;
         OverallFlagLabel.BorderStyle = BorderStyle.FixedSingle;
         OverallFlagLabel.Location = new Point(6, 16);
         OverallFlagLabel.Name = "OverallFlagLabel";
         OverallFlagLabel.Size = new Size(21, 15);
         OverallFlagLabel.TabIndex = 51;
         OverallFlagLabel.Text = "    ";
         //
         // BendFlagLabel
         //
         BendFlagLabel.AutoSize = true;
         BendFlagLabel.BorderStyle = BorderStyle.FixedSingle;
         BendFlagLabel.Location = new Point(33, 16);
         BendFlagLabel.Name = "BendFlagLabel";
         BendFlagLabel.Size = new Size(130, 15);
         BendFlagLabel.TabIndex = 52;
         BendFlagLabel.Text = "xmin < x0 - 2.29/b < xmax";
         //
         // MinAmpFlagLabel
         //
         MinAmpFlagLabel.AutoSize = true;
         MinAmpFlagLabel.BorderStyle = BorderStyle.FixedSingle;
         MinAmpFlagLabel.Location = new Point(169, 16);
         MinAmpFlagLabel.Name = "MinAmpFlagLabel";
         MinAmpFlagLabel.Size = new Size(104, 15);
         MinAmpFlagLabel.TabIndex = 53;
         MinAmpFlagLabel.Text = "a > (ymax - ymin) / 3";
         //
         // MaxAmpFlagLabel
         //
         MaxAmpFlagLabel.AutoSize = true;
         MaxAmpFlagLabel.BorderStyle = BorderStyle.FixedSingle;
         MaxAmpFlagLabel.Location = new Point(279, 16);
         MaxAmpFlagLabel.Name = "MaxAmpFlagLabel";
         MaxAmpFlagLabel.Size = new Size(109, 15);
         MaxAmpFlagLabel.TabIndex = 54;
         MaxAmpFlagLabel.Text = "a < (ymax - ymin) * 10";
         //
         // PositiveBFlagLabel
         //
         PositiveBFlagLabel.AutoSize = true;
         PositiveBFlagLabel.BorderStyle = BorderStyle.FixedSingle;
         PositiveBFlagLabel.Location = new Point(394, 16);
         PositiveBFlagLabel.Name = "PositiveBFlagLabel";
         PositiveBFlagLabel.Size = new Size(39, 15);
         PositiveBFlagLabel.TabIndex = 55;
         PositiveBFlagLabel.Text = "b >= 0";
         //
         // RFlagLabel
         //
         RFlagLabel.AutoSize = true;
         RFlagLabel.BorderStyle = BorderStyle.FixedSingle;
         RFlagLabel.Location = new Point(439, 16);
         RFlagLabel.Name = "RFlagLabel";
         RFlagLabel.Size = new Size(134, 15);
         RFlagLabel.TabIndex = 56;
         RFlagLabel.Text = "коэф. корреляции > 0.98";
         //
         // MainForm
         //
         AutoScaleDimensions = new SizeF(6F, 13F);
         AutoScaleMode = AutoScaleMode.Font;
         ClientSize = new Size(650, 759);
         Controls.Add(groupBox2);
         Controls.Add(MaxXLabel);
         Controls.Add(MinXLabel);
         Controls.Add(groupBox1);
         Controls.Add(statusStrip1);
         Controls.Add(MinYLabel);
         Controls.Add(MaxYLabel);
         Controls.Add(GraphPanel);
         Controls.Add(ParametersGroupBox);
         Controls.Add(menuStrip1);
         FormBorderStyle = FormBorderStyle.Fixed3D;
         MainMenuStrip = menuStrip1;
         MaximizeBox = false;
         Name = "MainForm";
         Text = "Исследование минимизации по алгоритму Левенберга-Марквардта";
         menuStrip1.ResumeLayout(false);
         menuStrip1.PerformLayout();
         ParametersGroupBox.ResumeLayout(false);
         ParametersGroupBox.PerformLayout();
         statusStrip1.ResumeLayout(false);
         statusStrip1.PerformLayout();
         groupBox1.ResumeLayout(false);
         groupBox1.PerformLayout();
         groupBox2.ResumeLayout(false);
         groupBox2.PerformLayout();
         ResumeLayout(false);
         PerformLayout();
      }

      #endregion
   }
}
