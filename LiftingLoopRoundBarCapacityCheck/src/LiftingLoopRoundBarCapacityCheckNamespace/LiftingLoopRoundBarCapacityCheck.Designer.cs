namespace LiftingLoopRoundBarCapacityCheckNamespace
{
    partial class LiftingLoopRoundBarCapacityCheck
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle valueCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.buttonClose = new System.Windows.Forms.Button();
            this.tabResults = new System.Windows.Forms.TabPage();
            this.buttonOutputToExcel = new System.Windows.Forms.Button();
            this.dataGridViewCalculation = new System.Windows.Forms.DataGridView();
            this.columnDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnSymbol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabInput = new System.Windows.Forms.TabPage();
            this.groupBoxLanguage = new System.Windows.Forms.GroupBox();
            this.comboBoxLanguage = new System.Windows.Forms.ComboBox();
            this.labelLanguage = new System.Windows.Forms.Label();
            this.groupBoxLiftingArrangement = new System.Windows.Forms.GroupBox();
            this.textBoxLoopPercentOfElementWeight = new System.Windows.Forms.TextBox();
            this.labelPercentSymbol = new System.Windows.Forms.Label();
            this.labelOneLoopShareOfElementWeight = new System.Windows.Forms.Label();
            this.groupBoxLiftingDirection = new System.Windows.Forms.GroupBox();
            this.textBoxLiftingAngle = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.labelDirection = new System.Windows.Forms.Label();
            this.groupBoxSideBlowoutFailure = new System.Windows.Forms.GroupBox();
            this.textBoxConcreteCoverThicknessTolerance = new System.Windows.Forms.TextBox();
            this.labelMillimeter2 = new System.Windows.Forms.Label();
            this.labelConcreteCoverThicknessTolerance = new System.Windows.Forms.Label();
            this.textBoxConcreteCoverThicknessNominal = new System.Windows.Forms.TextBox();
            this.labelMillimeter1 = new System.Windows.Forms.Label();
            this.labelConcreteCoverThicknessNominal = new System.Windows.Forms.Label();
            this.groupBoxLoad = new System.Windows.Forms.GroupBox();
            this.textBoxDynamicCoefficient = new System.Windows.Forms.TextBox();
            this.labelDynamicCoefficient = new System.Windows.Forms.Label();
            this.groupBoxLiftingLoopData = new System.Windows.Forms.GroupBox();
            this.comboBoxGrade = new System.Windows.Forms.ComboBox();
            this.comboBoxDiameter = new System.Windows.Forms.ComboBox();
            this.labelGrade = new System.Windows.Forms.Label();
            this.labelOpeningAndRotationAngles = new System.Windows.Forms.Label();
            this.labelDegree = new System.Windows.Forms.Label();
            this.comboBoxOpeningAndRotationAngle = new System.Windows.Forms.ComboBox();
            this.labelDiameter = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabResults.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCalculation)).BeginInit();
            this.tabInput.SuspendLayout();
            this.groupBoxLanguage.SuspendLayout();
            this.groupBoxLiftingArrangement.SuspendLayout();
            this.groupBoxLiftingDirection.SuspendLayout();
            this.groupBoxSideBlowoutFailure.SuspendLayout();
            this.groupBoxLoad.SuspendLayout();
            this.groupBoxLiftingLoopData.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.Location = new System.Drawing.Point(412, 472);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(117, 23);
            this.buttonClose.TabIndex = 16;
            this.buttonClose.Text = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // tabResults
            // 
            this.tabResults.Controls.Add(this.buttonOutputToExcel);
            this.tabResults.Controls.Add(this.dataGridViewCalculation);
            this.tabResults.Location = new System.Drawing.Point(4, 22);
            this.tabResults.Name = "tabResults";
            this.tabResults.Padding = new System.Windows.Forms.Padding(3);
            this.tabResults.Size = new System.Drawing.Size(520, 438);
            this.tabResults.TabIndex = 1;
            this.tabResults.Text = "tabResults";
            this.tabResults.UseVisualStyleBackColor = true;
            // 
            // buttonOutputToExcel
            // 
            this.buttonOutputToExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonOutputToExcel.Location = new System.Drawing.Point(397, 405);
            this.buttonOutputToExcel.Name = "buttonOutputToExcel";
            this.buttonOutputToExcel.Size = new System.Drawing.Size(117, 23);
            this.buttonOutputToExcel.TabIndex = 34;
            this.buttonOutputToExcel.Text = "buttonOutputToExcel";
            this.buttonOutputToExcel.UseVisualStyleBackColor = true;
            this.buttonOutputToExcel.Click += new System.EventHandler(this.buttonOutputToExcel_Click);
            // 
            // dataGridViewCalculation
            // 
            this.dataGridViewCalculation.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewCalculation.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnDescription,
            this.columnSymbol,
            this.columnValue,
            this.columnUnit});
            this.dataGridViewCalculation.Location = new System.Drawing.Point(4, 6);
            this.dataGridViewCalculation.Name = "dataGridViewCalculation";
            this.dataGridViewCalculation.RowHeadersVisible = false;
            this.dataGridViewCalculation.Size = new System.Drawing.Size(510, 391);
            this.dataGridViewCalculation.TabIndex = 33;
            // 
            // columnDescription
            // 
            this.columnDescription.HeaderText = "headerDescription";
            this.columnDescription.Name = "columnDescription";
            this.columnDescription.ReadOnly = true;
            this.columnDescription.Width = 277;
            // 
            // columnSymbol
            // 
            this.columnSymbol.HeaderText = "headerSymbol";
            this.columnSymbol.Name = "columnSymbol";
            // 
            // columnValue
            // 
            valueCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.columnValue.DefaultCellStyle = valueCellStyle;
            this.columnValue.HeaderText = "headerValue";
            this.columnValue.Name = "columnValue";
            this.columnValue.ReadOnly = true;
            this.columnValue.Width = 60;
            // 
            // columnUnit
            // 
            this.columnUnit.HeaderText = "headerUnit";
            this.columnUnit.Name = "columnUnit";
            this.columnUnit.ReadOnly = true;
            this.columnUnit.Width = 50;
            // 
            // tabInput
            // 
            this.tabInput.Controls.Add(this.groupBoxLanguage);
            this.tabInput.Controls.Add(this.groupBoxLiftingArrangement);
            this.tabInput.Controls.Add(this.groupBoxLiftingDirection);
            this.tabInput.Controls.Add(this.groupBoxSideBlowoutFailure);
            this.tabInput.Controls.Add(this.groupBoxLoad);
            this.tabInput.Controls.Add(this.groupBoxLiftingLoopData);
            this.tabInput.Location = new System.Drawing.Point(4, 22);
            this.tabInput.Name = "tabInput";
            this.tabInput.Padding = new System.Windows.Forms.Padding(3);
            this.tabInput.Size = new System.Drawing.Size(520, 438);
            this.tabInput.TabIndex = 0;
            this.tabInput.Text = "tabInput";
            this.tabInput.UseVisualStyleBackColor = true;
            // 
            // groupBoxLanguage
            // 
            this.groupBoxLanguage.Controls.Add(this.comboBoxLanguage);
            this.groupBoxLanguage.Controls.Add(this.labelLanguage);
            this.groupBoxLanguage.Location = new System.Drawing.Point(7, 325);
            this.groupBoxLanguage.Name = "groupBoxLanguage";
            this.groupBoxLanguage.Size = new System.Drawing.Size(413, 48);
            this.groupBoxLanguage.TabIndex = 31;
            this.groupBoxLanguage.TabStop = false;
            this.groupBoxLanguage.Text = "groupBoxLanguage";
            // 
            // comboBoxLanguage
            // 
            this.comboBoxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLanguage.FormattingEnabled = true;
            this.comboBoxLanguage.Items.AddRange(new object[] {
            "Suomi",
            "English"});
            this.comboBoxLanguage.Location = new System.Drawing.Point(276, 17);
            this.comboBoxLanguage.Name = "comboBoxLanguage";
            this.comboBoxLanguage.Size = new System.Drawing.Size(100, 21);
            this.comboBoxLanguage.TabIndex = 37;
            this.comboBoxLanguage.SelectionChangeCommitted += new System.EventHandler(this.comboBoxLanguage_SelectionChangeCommitted);
            // 
            // labelLanguage
            // 
            this.labelLanguage.AutoSize = true;
            this.labelLanguage.Location = new System.Drawing.Point(8, 23);
            this.labelLanguage.Name = "labelLanguage";
            this.labelLanguage.Size = new System.Drawing.Size(77, 13);
            this.labelLanguage.TabIndex = 20;
            this.labelLanguage.Text = "labelLanguage";
            // 
            // groupBoxLiftingArrangement
            // 
            this.groupBoxLiftingArrangement.Controls.Add(this.textBoxLoopPercentOfElementWeight);
            this.groupBoxLiftingArrangement.Controls.Add(this.labelPercentSymbol);
            this.groupBoxLiftingArrangement.Controls.Add(this.labelOneLoopShareOfElementWeight);
            this.groupBoxLiftingArrangement.Location = new System.Drawing.Point(6, 273);
            this.groupBoxLiftingArrangement.Name = "groupBoxLiftingArrangement";
            this.groupBoxLiftingArrangement.Size = new System.Drawing.Size(413, 48);
            this.groupBoxLiftingArrangement.TabIndex = 30;
            this.groupBoxLiftingArrangement.TabStop = false;
            this.groupBoxLiftingArrangement.Text = "groupBoxLiftingArrangement";
            // 
            // textBoxLoopPercentOfElementWeight
            // 
            this.textBoxLoopPercentOfElementWeight.Location = new System.Drawing.Point(277, 21);
            this.textBoxLoopPercentOfElementWeight.Name = "textBoxLoopPercentOfElementWeight";
            this.textBoxLoopPercentOfElementWeight.Size = new System.Drawing.Size(100, 20);
            this.textBoxLoopPercentOfElementWeight.TabIndex = 30;
            this.textBoxLoopPercentOfElementWeight.Leave += new System.EventHandler(this.textBoxLoopPercentOfElementWeight_Leave);
            // 
            // labelPercentSymbol
            // 
            this.labelPercentSymbol.AutoSize = true;
            this.labelPercentSymbol.Location = new System.Drawing.Point(380, 24);
            this.labelPercentSymbol.Name = "labelPercentSymbol";
            this.labelPercentSymbol.Size = new System.Drawing.Size(15, 13);
            this.labelPercentSymbol.TabIndex = 24;
            this.labelPercentSymbol.Text = "%";
            // 
            // labelOneLoopShareOfElementWeight
            // 
            this.labelOneLoopShareOfElementWeight.AutoSize = true;
            this.labelOneLoopShareOfElementWeight.Location = new System.Drawing.Point(8, 23);
            this.labelOneLoopShareOfElementWeight.Name = "labelOneLoopShareOfElementWeight";
            this.labelOneLoopShareOfElementWeight.Size = new System.Drawing.Size(184, 13);
            this.labelOneLoopShareOfElementWeight.TabIndex = 20;
            this.labelOneLoopShareOfElementWeight.Text = "labelOneLoopShareOfElementWeight";
            // 
            // groupBoxLiftingDirection
            // 
            this.groupBoxLiftingDirection.Controls.Add(this.textBoxLiftingAngle);
            this.groupBoxLiftingDirection.Controls.Add(this.label1);
            this.groupBoxLiftingDirection.Controls.Add(this.labelDirection);
            this.groupBoxLiftingDirection.Location = new System.Drawing.Point(7, 222);
            this.groupBoxLiftingDirection.Name = "groupBoxLiftingDirection";
            this.groupBoxLiftingDirection.Size = new System.Drawing.Size(413, 47);
            this.groupBoxLiftingDirection.TabIndex = 30;
            this.groupBoxLiftingDirection.TabStop = false;
            this.groupBoxLiftingDirection.Text = "groupBoxLiftingDirection";
            // 
            // textBoxLiftingAngle
            // 
            this.textBoxLiftingAngle.Location = new System.Drawing.Point(276, 18);
            this.textBoxLiftingAngle.Name = "textBoxLiftingAngle";
            this.textBoxLiftingAngle.Size = new System.Drawing.Size(100, 20);
            this.textBoxLiftingAngle.TabIndex = 37;
            this.textBoxLiftingAngle.Leave += new System.EventHandler(this.textBoxLiftingAngle_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(382, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(8, 7);
            this.label1.TabIndex = 27;
            this.label1.Text = "o";
            // 
            // labelDirection
            // 
            this.labelDirection.AutoSize = true;
            this.labelDirection.Location = new System.Drawing.Point(10, 21);
            this.labelDirection.Name = "labelDirection";
            this.labelDirection.Size = new System.Drawing.Size(71, 13);
            this.labelDirection.TabIndex = 24;
            this.labelDirection.Text = "labelDirection";
            // 
            // groupBoxSideBlowoutFailure
            // 
            this.groupBoxSideBlowoutFailure.Controls.Add(this.textBoxConcreteCoverThicknessTolerance);
            this.groupBoxSideBlowoutFailure.Controls.Add(this.labelMillimeter2);
            this.groupBoxSideBlowoutFailure.Controls.Add(this.labelConcreteCoverThicknessTolerance);
            this.groupBoxSideBlowoutFailure.Controls.Add(this.textBoxConcreteCoverThicknessNominal);
            this.groupBoxSideBlowoutFailure.Controls.Add(this.labelMillimeter1);
            this.groupBoxSideBlowoutFailure.Controls.Add(this.labelConcreteCoverThicknessNominal);
            this.groupBoxSideBlowoutFailure.Location = new System.Drawing.Point(7, 149);
            this.groupBoxSideBlowoutFailure.Name = "groupBoxSideBlowoutFailure";
            this.groupBoxSideBlowoutFailure.Size = new System.Drawing.Size(413, 69);
            this.groupBoxSideBlowoutFailure.TabIndex = 29;
            this.groupBoxSideBlowoutFailure.TabStop = false;
            this.groupBoxSideBlowoutFailure.Text = "groupBoxSideBlowoutFailure";
            // 
            // textBoxConcreteCoverThicknessTolerance
            // 
            this.textBoxConcreteCoverThicknessTolerance.Location = new System.Drawing.Point(276, 42);
            this.textBoxConcreteCoverThicknessTolerance.Name = "textBoxConcreteCoverThicknessTolerance";
            this.textBoxConcreteCoverThicknessTolerance.Size = new System.Drawing.Size(100, 20);
            this.textBoxConcreteCoverThicknessTolerance.TabIndex = 34;
            this.textBoxConcreteCoverThicknessTolerance.Leave += new System.EventHandler(this.textBoxConcreteCoverThicknessTolerance_Leave);
            // 
            // labelMillimeter2
            // 
            this.labelMillimeter2.AutoSize = true;
            this.labelMillimeter2.Location = new System.Drawing.Point(379, 47);
            this.labelMillimeter2.Name = "labelMillimeter2";
            this.labelMillimeter2.Size = new System.Drawing.Size(23, 13);
            this.labelMillimeter2.TabIndex = 33;
            this.labelMillimeter2.Text = "mm";
            // 
            // labelConcreteCoverThicknessTolerance
            // 
            this.labelConcreteCoverThicknessTolerance.AutoSize = true;
            this.labelConcreteCoverThicknessTolerance.Location = new System.Drawing.Point(8, 45);
            this.labelConcreteCoverThicknessTolerance.Name = "labelConcreteCoverThicknessTolerance";
            this.labelConcreteCoverThicknessTolerance.Size = new System.Drawing.Size(197, 13);
            this.labelConcreteCoverThicknessTolerance.TabIndex = 32;
            this.labelConcreteCoverThicknessTolerance.Text = "labelConcreteCoverThicknessTolerance";
            // 
            // textBoxConcreteCoverThicknessNominal
            // 
            this.textBoxConcreteCoverThicknessNominal.Location = new System.Drawing.Point(276, 18);
            this.textBoxConcreteCoverThicknessNominal.Name = "textBoxConcreteCoverThicknessNominal";
            this.textBoxConcreteCoverThicknessNominal.Size = new System.Drawing.Size(100, 20);
            this.textBoxConcreteCoverThicknessNominal.TabIndex = 31;
            this.textBoxConcreteCoverThicknessNominal.Leave += new System.EventHandler(this.textBoxConcreteCoverThicknessNominal_Leave);
            // 
            // labelMillimeter1
            // 
            this.labelMillimeter1.AutoSize = true;
            this.labelMillimeter1.Location = new System.Drawing.Point(379, 22);
            this.labelMillimeter1.Name = "labelMillimeter1";
            this.labelMillimeter1.Size = new System.Drawing.Size(23, 13);
            this.labelMillimeter1.TabIndex = 30;
            this.labelMillimeter1.Text = "mm";
            // 
            // labelConcreteCoverThicknessNominal
            // 
            this.labelConcreteCoverThicknessNominal.AutoSize = true;
            this.labelConcreteCoverThicknessNominal.Location = new System.Drawing.Point(8, 21);
            this.labelConcreteCoverThicknessNominal.Name = "labelConcreteCoverThicknessNominal";
            this.labelConcreteCoverThicknessNominal.Size = new System.Drawing.Size(187, 13);
            this.labelConcreteCoverThicknessNominal.TabIndex = 29;
            this.labelConcreteCoverThicknessNominal.Text = "labelConcreteCoverThicknessNominal";
            // 
            // groupBoxLoad
            // 
            this.groupBoxLoad.Controls.Add(this.textBoxDynamicCoefficient);
            this.groupBoxLoad.Controls.Add(this.labelDynamicCoefficient);
            this.groupBoxLoad.Location = new System.Drawing.Point(7, 103);
            this.groupBoxLoad.Name = "groupBoxLoad";
            this.groupBoxLoad.Size = new System.Drawing.Size(413, 42);
            this.groupBoxLoad.TabIndex = 28;
            this.groupBoxLoad.TabStop = false;
            this.groupBoxLoad.Text = "groupBoxLoad";
            // 
            // textBoxDynamicCoefficient
            // 
            this.textBoxDynamicCoefficient.Location = new System.Drawing.Point(276, 16);
            this.textBoxDynamicCoefficient.Name = "textBoxDynamicCoefficient";
            this.textBoxDynamicCoefficient.Size = new System.Drawing.Size(100, 20);
            this.textBoxDynamicCoefficient.TabIndex = 27;
            this.textBoxDynamicCoefficient.Leave += new System.EventHandler(this.textBoxDynamicCoefficient_Leave);
            // 
            // labelDynamicCoefficient
            // 
            this.labelDynamicCoefficient.AutoSize = true;
            this.labelDynamicCoefficient.Location = new System.Drawing.Point(8, 19);
            this.labelDynamicCoefficient.Name = "labelDynamicCoefficient";
            this.labelDynamicCoefficient.Size = new System.Drawing.Size(120, 13);
            this.labelDynamicCoefficient.TabIndex = 20;
            this.labelDynamicCoefficient.Text = "labelDynamicCoefficient";
            // 
            // groupBoxLiftingLoopData
            // 
            this.groupBoxLiftingLoopData.Controls.Add(this.comboBoxGrade);
            this.groupBoxLiftingLoopData.Controls.Add(this.comboBoxDiameter);
            this.groupBoxLiftingLoopData.Controls.Add(this.labelGrade);
            this.groupBoxLiftingLoopData.Controls.Add(this.labelOpeningAndRotationAngles);
            this.groupBoxLiftingLoopData.Controls.Add(this.labelDegree);
            this.groupBoxLiftingLoopData.Controls.Add(this.comboBoxOpeningAndRotationAngle);
            this.groupBoxLiftingLoopData.Controls.Add(this.labelDiameter);
            this.groupBoxLiftingLoopData.Location = new System.Drawing.Point(7, 6);
            this.groupBoxLiftingLoopData.Name = "groupBoxLiftingLoopData";
            this.groupBoxLiftingLoopData.Size = new System.Drawing.Size(413, 91);
            this.groupBoxLiftingLoopData.TabIndex = 17;
            this.groupBoxLiftingLoopData.TabStop = false;
            this.groupBoxLiftingLoopData.Text = "groupBoxLiftingLoopData";
            // 
            // comboBoxGrade
            // 
            this.comboBoxGrade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGrade.FormattingEnabled = true;
            this.comboBoxGrade.Items.AddRange(new object[] {
            "S235J2+N",
            "S355J2+N",
            "1.4301",
            "1.4404"});
            this.comboBoxGrade.Location = new System.Drawing.Point(276, 64);
            this.comboBoxGrade.Name = "comboBoxGrade";
            this.comboBoxGrade.Size = new System.Drawing.Size(100, 21);
            this.comboBoxGrade.TabIndex = 28;
            this.comboBoxGrade.SelectionChangeCommitted += new System.EventHandler(this.comboBoxGrade_SelectionChangeCommitted);
            // 
            // comboBoxDiameter
            // 
            this.comboBoxDiameter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDiameter.FormattingEnabled = true;
            this.comboBoxDiameter.Items.AddRange(new object[] {
            "10",
            "12",
            "16",
            "20",
            "25",
            "32"});
            this.comboBoxDiameter.Location = new System.Drawing.Point(276, 40);
            this.comboBoxDiameter.Name = "comboBoxDiameter";
            this.comboBoxDiameter.Size = new System.Drawing.Size(100, 21);
            this.comboBoxDiameter.TabIndex = 27;
            this.comboBoxDiameter.SelectionChangeCommitted += new System.EventHandler(this.comboBoxDiameter_SelectionChangeCommitted);
            // 
            // labelGrade
            // 
            this.labelGrade.AutoSize = true;
            this.labelGrade.Location = new System.Drawing.Point(8, 67);
            this.labelGrade.Name = "labelGrade";
            this.labelGrade.Size = new System.Drawing.Size(58, 13);
            this.labelGrade.TabIndex = 20;
            this.labelGrade.Text = "labelGrade";
            // 
            // labelOpeningAndRotationAngles
            // 
            this.labelOpeningAndRotationAngles.AutoSize = true;
            this.labelOpeningAndRotationAngles.Location = new System.Drawing.Point(8, 19);
            this.labelOpeningAndRotationAngles.Name = "labelOpeningAndRotationAngles";
            this.labelOpeningAndRotationAngles.Size = new System.Drawing.Size(160, 13);
            this.labelOpeningAndRotationAngles.TabIndex = 1;
            this.labelOpeningAndRotationAngles.Text = "labelOpeningAndRotationAngles";
            // 
            // labelDegree
            // 
            this.labelDegree.AutoSize = true;
            this.labelDegree.Font = new System.Drawing.Font("Microsoft Sans Serif", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDegree.Location = new System.Drawing.Point(382, 17);
            this.labelDegree.Name = "labelDegree";
            this.labelDegree.Size = new System.Drawing.Size(8, 7);
            this.labelDegree.TabIndex = 13;
            this.labelDegree.Text = "o";
            // 
            // comboBoxOpeningAndRotationAngle
            // 
            this.comboBoxOpeningAndRotationAngle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOpeningAndRotationAngle.FormattingEnabled = true;
            this.comboBoxOpeningAndRotationAngle.Items.AddRange(new object[] {
            "0/0",
            "45/22.5",
            "60/0",
            "60/15",
            "30/0",
            "30/15"});
            this.comboBoxOpeningAndRotationAngle.Location = new System.Drawing.Point(276, 16);
            this.comboBoxOpeningAndRotationAngle.Name = "comboBoxOpeningAndRotationAngle";
            this.comboBoxOpeningAndRotationAngle.Size = new System.Drawing.Size(100, 21);
            this.comboBoxOpeningAndRotationAngle.TabIndex = 2;
            this.comboBoxOpeningAndRotationAngle.SelectionChangeCommitted += new System.EventHandler(this.comboBoxOpeningAndRotationAngle_SelectionChangeCommitted);
            // 
            // labelDiameter
            // 
            this.labelDiameter.AutoSize = true;
            this.labelDiameter.Location = new System.Drawing.Point(8, 43);
            this.labelDiameter.Name = "labelDiameter";
            this.labelDiameter.Size = new System.Drawing.Size(71, 13);
            this.labelDiameter.TabIndex = 5;
            this.labelDiameter.Text = "labelDiameter";
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.tabControl1.Controls.Add(this.tabInput);
            this.tabControl1.Controls.Add(this.tabResults);
            this.tabControl1.Location = new System.Drawing.Point(1, 2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(528, 464);
            this.tabControl1.TabIndex = 14;
            // 
            // LiftingLoopRoundBarCapacityCheck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(534, 504);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.tabControl1);
            this.MaximumSize = new System.Drawing.Size(550, 1000);
            this.MinimumSize = new System.Drawing.Size(550, 300);
            this.Name = "LiftingLoopRoundBarCapacityCheck";
            this.Text = "Round Bar Lifting Loop Capacity Check";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.tabResults.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCalculation)).EndInit();
            this.tabInput.ResumeLayout(false);
            this.groupBoxLanguage.ResumeLayout(false);
            this.groupBoxLanguage.PerformLayout();
            this.groupBoxLiftingArrangement.ResumeLayout(false);
            this.groupBoxLiftingArrangement.PerformLayout();
            this.groupBoxLiftingDirection.ResumeLayout(false);
            this.groupBoxLiftingDirection.PerformLayout();
            this.groupBoxSideBlowoutFailure.ResumeLayout(false);
            this.groupBoxSideBlowoutFailure.PerformLayout();
            this.groupBoxLoad.ResumeLayout(false);
            this.groupBoxLoad.PerformLayout();
            this.groupBoxLiftingLoopData.ResumeLayout(false);
            this.groupBoxLiftingLoopData.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.TabPage tabResults;
        private System.Windows.Forms.DataGridView dataGridViewCalculation;
        private System.Windows.Forms.TabPage tabInput;
        private System.Windows.Forms.GroupBox groupBoxLiftingArrangement;
        private System.Windows.Forms.TextBox textBoxLoopPercentOfElementWeight;
        private System.Windows.Forms.Label labelPercentSymbol;
        private System.Windows.Forms.Label labelOneLoopShareOfElementWeight;
        private System.Windows.Forms.GroupBox groupBoxLiftingDirection;
        private System.Windows.Forms.Label labelDirection;
        private System.Windows.Forms.GroupBox groupBoxSideBlowoutFailure;
        private System.Windows.Forms.TextBox textBoxConcreteCoverThicknessTolerance;
        private System.Windows.Forms.Label labelMillimeter2;
        private System.Windows.Forms.Label labelConcreteCoverThicknessTolerance;
        private System.Windows.Forms.TextBox textBoxConcreteCoverThicknessNominal;
        private System.Windows.Forms.Label labelMillimeter1;
        private System.Windows.Forms.Label labelConcreteCoverThicknessNominal;
        private System.Windows.Forms.GroupBox groupBoxLiftingLoopData;
        private System.Windows.Forms.ComboBox comboBoxGrade;
        private System.Windows.Forms.ComboBox comboBoxDiameter;
        private System.Windows.Forms.Label labelGrade;
        private System.Windows.Forms.Label labelDegree;
        private System.Windows.Forms.ComboBox comboBoxOpeningAndRotationAngle;
        private System.Windows.Forms.Label labelDiameter;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.GroupBox groupBoxLoad;
        private System.Windows.Forms.TextBox textBoxDynamicCoefficient;
        private System.Windows.Forms.Label labelDynamicCoefficient;
        private System.Windows.Forms.Label labelOpeningAndRotationAngles;
        private System.Windows.Forms.TextBox textBoxLiftingAngle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonOutputToExcel;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnSymbol;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnUnit;
        private System.Windows.Forms.GroupBox groupBoxLanguage;
        private System.Windows.Forms.ComboBox comboBoxLanguage;
        private System.Windows.Forms.Label labelLanguage;
    }
}
