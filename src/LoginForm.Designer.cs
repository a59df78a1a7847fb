namespace GestorTaldeLio
{
    partial class LoginForm
    {
        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.Label passwordLabel;
        private System.Windows.Forms.TextBox passwordTextBox;
        private System.Windows.Forms.Button enterButton;

        /// <summary>
        /// Lays out the name, the masked password and the Entrar button.
        /// </summary>
        private void InitializeComponent()
        {
            this.nameLabel = new System.Windows.Forms.Label();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.passwordTextBox = new System.Windows.Forms.TextBox();
            this.enterButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // nameLabel
            // 
            this.nameLabel.Location = new System.Drawing.Point(12, 15);
            this.nameLabel.Size = new System.Drawing.Size(80, 20);
            this.nameLabel.Text = "Nombre";
            // 
            // nameTextBox
            // 
            this.nameTextBox.Location = new System.Drawing.Point(100, 12);
            this.nameTextBox.Size = new System.Drawing.Size(160, 20);
            // 
            // passwordLabel
            // 
            this.passwordLabel.Location = new System.Drawing.Point(12, 45);
            this.passwordLabel.Size = new System.Drawing.Size(80, 20);
            this.passwordLabel.Text = "Contraseña";
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.Location = new System.Drawing.Point(100, 42);
            this.passwordTextBox.Size = new System.Drawing.Size(160, 20);
            this.passwordTextBox.UseSystemPasswordChar = true;
            // 
            // enterButton
            // 
            this.enterButton.Location = new System.Drawing.Point(185, 75);
            this.enterButton.Size = new System.Drawing.Size(75, 25);
            this.enterButton.Text = "Entrar";
            this.enterButton.Click += new System.EventHandler(this.enterButton_Click);
            // 
            // LoginForm
            // 
            this.AcceptButton = this.enterButton;
            this.ClientSize = new System.Drawing.Size(274, 112);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.passwordLabel);
            this.Controls.Add(this.passwordTextBox);
            this.Controls.Add(this.enterButton);
            this.Text = "GestorTaldeLio";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
