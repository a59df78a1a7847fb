namespace GestorTaldeLio
{
    partial class MainForm
    {
        private System.Windows.Forms.Label roomsLabel;
        private System.Windows.Forms.ListBox roomsListBox;
        private System.Windows.Forms.TextBox folderTextBox;
        private System.Windows.Forms.Button folderButton;
        private System.Windows.Forms.Label fromLabel;
        private System.Windows.Forms.DateTimePicker fromPicker;
        private System.Windows.Forms.Label toLabel;
        private System.Windows.Forms.DateTimePicker toPicker;
        private System.Windows.Forms.Button searchButton;
        private System.Windows.Forms.Label countLabel;
        private System.Windows.Forms.Button uploadButton;
        private System.Windows.Forms.ListBox handsListBox;

        /// <summary>
        /// Lays out the rooms, the folder, the dates, the found files and the buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.roomsLabel = new System.Windows.Forms.Label();
            this.roomsListBox = new System.Windows.Forms.ListBox();
            this.folderTextBox = new System.Windows.Forms.TextBox();
            this.folderButton = new System.Windows.Forms.Button();
            this.fromLabel = new System.Windows.Forms.Label();
            this.fromPicker = new System.Windows.Forms.DateTimePicker();
            this.toLabel = new System.Windows.Forms.Label();
            this.toPicker = new System.Windows.Forms.DateTimePicker();
            this.searchButton = new System.Windows.Forms.Button();
            this.countLabel = new System.Windows.Forms.Label();
            this.uploadButton = new System.Windows.Forms.Button();
            this.handsListBox = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // roomsLabel
            // 
            this.roomsLabel.Location = new System.Drawing.Point(12, 15);
            this.roomsLabel.Size = new System.Drawing.Size(150, 20);
            this.roomsLabel.Text = "Salas activas";
            // 
            // roomsListBox
            // 
            this.roomsListBox.Location = new System.Drawing.Point(12, 40);
            this.roomsListBox.Size = new System.Drawing.Size(150, 250);
            // 
            // folderTextBox
            // 
            this.folderTextBox.Location = new System.Drawing.Point(175, 12);
            this.folderTextBox.Size = new System.Drawing.Size(300, 20);
            // 
            // folderButton
            // 
            this.folderButton.Location = new System.Drawing.Point(485, 10);
            this.folderButton.Size = new System.Drawing.Size(90, 25);
            this.folderButton.Text = "Carpeta...";
            this.folderButton.Click += new System.EventHandler(this.folderButton_Click);
            // 
            // fromLabel
            // 
            this.fromLabel.Location = new System.Drawing.Point(175, 45);
            this.fromLabel.Size = new System.Drawing.Size(45, 20);
            this.fromLabel.Text = "Desde";
            // 
            // fromPicker
            // 
            this.fromPicker.Location = new System.Drawing.Point(220, 42);
            this.fromPicker.Size = new System.Drawing.Size(130, 20);
            this.fromPicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // toLabel
            // 
            this.toLabel.Location = new System.Drawing.Point(375, 45);
            this.toLabel.Size = new System.Drawing.Size(45, 20);
            this.toLabel.Text = "Hasta";
            // 
            // toPicker
            // 
            this.toPicker.Location = new System.Drawing.Point(420, 42);
            this.toPicker.Size = new System.Drawing.Size(130, 20);
            this.toPicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // searchButton
            // 
            this.searchButton.Location = new System.Drawing.Point(175, 75);
            this.searchButton.Size = new System.Drawing.Size(75, 25);
            this.searchButton.Text = "Buscar";
            this.searchButton.Click += new System.EventHandler(this.searchButton_Click);
            // 
            // countLabel
            // 
            this.countLabel.Location = new System.Drawing.Point(260, 80);
            this.countLabel.Size = new System.Drawing.Size(200, 20);
            // 
            // uploadButton
            // 
            this.uploadButton.Location = new System.Drawing.Point(500, 75);
            this.uploadButton.Size = new System.Drawing.Size(75, 25);
            this.uploadButton.Text = "Subir";
            this.uploadButton.Click += new System.EventHandler(this.uploadButton_Click);
            // 
            // handsListBox
            // 
            this.handsListBox.Location = new System.Drawing.Point(175, 110);
            this.handsListBox.Size = new System.Drawing.Size(400, 180);
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(590, 305);
            this.Controls.Add(this.roomsLabel);
            this.Controls.Add(this.roomsListBox);
            this.Controls.Add(this.folderTextBox);
            this.Controls.Add(this.folderButton);
            this.Controls.Add(this.fromLabel);
            this.Controls.Add(this.fromPicker);
            this.Controls.Add(this.toLabel);
            this.Controls.Add(this.toPicker);
            this.Controls.Add(this.searchButton);
            this.Controls.Add(this.countLabel);
            this.Controls.Add(this.uploadButton);
            this.Controls.Add(this.handsListBox);
            this.Text = "GestorTaldeLio";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
