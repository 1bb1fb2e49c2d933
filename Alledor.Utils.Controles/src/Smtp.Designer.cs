namespace Alledor.Utils.Controles
{
    using System;
    using System.Net;
    using System.Net.Mail;
    using System.Windows.Forms;

    using Alledor.Utils.Aplicacao;
    using Alledor.Utils.Base.Entidades;


    public partial class Smtp : UserControl
    {
        public Smtp()
        {
            InitializeComponent();
        }

        public bool SmtpValido()
        {
            this.Refresh();

            if (string.IsNullOrEmpty(txtServidorSMTP.Text))
            {
                Mensagem.OkEmAviso("O Servidor SMTP dever ser preenchido.");
                txtServidorSMTP.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(txtPortalSMTP.Text))
            {
                Mensagem.OkEmAviso("A Porta do servidor dever ser preenchido.");
                txtPortalSMTP.Focus();
                return false;
            }

            if (!string.IsNullOrEmpty(txtPortalSMTP.Text))
            {
                int porta = 0;

                if (!int.TryParse(txtPortalSMTP.Text, out porta))
                {
                    Mensagem.OkEmAviso("A Porta do servidor dever ser um número válido.");
                    txtPortalSMTP.Focus();
                    return false;
                }
            }

            if (string.IsNullOrEmpty(txtEmailSMTP.Text))
            {
                Mensagem.OkEmAviso("O email dever ser preenchido.");
                txtEmailSMTP.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(txtUsuarioSMTP.Text))
            {
                Mensagem.OkEmAviso("O usuário dever ser preenchido.");
                txtUsuarioSMTP.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(txtSenhaSMTP.Text))
            {
                Mensagem.OkEmAviso("A senha dever ser preenchida.");
                txtSenhaSMTP.Focus();
                return false;
            }

            return true;
        }

        public ConfiguracaoDeSmtp ConfiguracaoDeSmtp()
        {
            ConfiguracaoDeSmtp config = new ConfiguracaoDeSmtp();

            config.CredemciaisPadrao = false;
            config.HabilitarSsl = this.chkHabilitarSsl.Checked;
            config.Usuario = this.txtUsuarioSMTP.Text;
            config.Senha = this.txtSenhaSMTP.Text;
            config.Porta = int.Parse(this.txtPortalSMTP.Text);
            config.Host = this.txtServidorSMTP.Text;
            config.De = this.txtEmailSMTP.Text;

            return config;
        }

        public void MontarConfiguracaoStmp(ConfiguracaoDeSmtp config)
        {
            this.chkHabilitarSsl.Checked = config.HabilitarSsl;
            this.txtUsuarioSMTP.Text = config.Usuario;
            this.txtSenhaSMTP.Text = config.Senha;
            this.txtPortalSMTP.Text = config.Porta.ToString();
            this.txtServidorSMTP.Text = config.Host;
            this.txtEmailSMTP.Text = config.De;
        }

        private bool TestarEnvio()
        {
            try
            {
                using (SmtpClient smtp = new SmtpClient())
                {
                    var config = this.ConfiguracaoDeSmtp();

                    smtp.Host = config.Host;
                    smtp.EnableSsl = config.HabilitarSsl;
                    smtp.UseDefaultCredentials = config.CredemciaisPadrao;
                    smtp.Port = config.Porta;
                    smtp.Credentials = new NetworkCredential(config.Usuario, config.Senha);

                    using (MailMessage message = new MailMessage(config.De, config.De))
                    {
                        message.Body = "Teste de Configurações";
                        message.Subject = string.Format("Realizado em {0}", DateTime.Now);

                        smtp.Send(message);
                    }
                }
                
                return true;
            }
            catch (Exception ex)
            {
                Mensagem.OkEmAviso(ex.Message);
                return false;
            }
        }

        private void btnTestarEnvio_Click(object sender, EventArgs e)
        {
            if (this.TestarEnvio())
            {
                Mensagem.OkEmSucesso(string.Format("Enviado com sucesso para {0} !", txtEmailSMTP.Text));
            }
        }

        private void Smtp_Load(object sender, EventArgs e)
        {

        }
    }
}
