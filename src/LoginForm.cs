using System;
using System.Windows.Forms;
using GestorTaldeLio.Models;

namespace GestorTaldeLio
{
    /// <summary>
    /// Asks for name and password and checks them with the backend.
    /// </summary>
    public partial class LoginForm : Form
    {
        private IWebService service;

        /// <summary>
        /// The logged-in user, with its token; set when the window closes with OK.
        /// </summary>
        public User User { get; private set; }

        public LoginForm(IWebService service)
        {
            InitializeComponent();
            this.service = service;
        }

        private void enterButton_Click(object sender, EventArgs e)
        {
            User user = new User { Name = nameTextBox.Text, Password = passwordTextBox.Text };
            CredentialsValidator validator = new CredentialsValidator(user, service);
            try
            {
                if (validator.CheckCredentials())
                {
                    user.Token = validator.GetCredentials().token;
                    User = user;
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    MessageBox.Show(validator.GetError(), "Error");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error");
            }
        }
    }
}
