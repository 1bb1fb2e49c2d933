namespace Alledor.Utils.Controles
{
    using System.Windows.Forms;
    using System.Drawing;

    using System;
    using System.Collections.Generic;

    using Alledor.Utils.Base.Entidades;

    public partial class TemaDeLoginPortal : UserControl
    {
        public TemaDeLoginPortal()
        {
            InitializeComponent();
        }

        public string PastaRaizDeTemas
        {
            get;
            set;
        }

        public string PastaDoTemaSelecionado()
        {
            if (this.TemaValido() )
            {
               return string.Format(@"{0}{1}", this.PastaRaizDeTemas, this.TemaSelecionado.Chave);
            }
            else
            {
                return string.Empty;
            }
        }

        public void InicializarTemas(List<TemaDaPaginaDeLogin> temas)
        {
            if (temas != null)
            {
                this.cmbTemas.DisplayMember = "Descricao";

                foreach (var item in temas)
                {
                    this.cmbTemas.Items.Add(item);
                }
            }
        }

        public TemaDaPaginaDeLogin TemaSelecionado
        {
            get
            {
                if (this.cmbTemas.SelectedIndex >= 0)
                {
                    try
                    {
                        return (TemaDaPaginaDeLogin)cmbTemas.SelectedItem;
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message, ex);
                    }
                }
                else
                {
                    return null;
                }
            }

            set
            {
                if (this.cmbTemas.Items.Count >= 0)
                {
                    try
                    {
                        for (int i = 0; i < this.cmbTemas.Items.Count; i++)
                        {
                            var item = (TemaDaPaginaDeLogin)this.cmbTemas.Items[i];

                            if (item.Equals(value))
                            {
                                cmbTemas.SelectedIndex = i;
                                break;
                            }
                        }   
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message, ex);
                    }
                }
            }
        }

        public bool TemaValido()
        {
            return this.cmbTemas.SelectedIndex >=0;
        }

        private void cmbTemas_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                var imagemAnterior = this.pcbAmostra.Image;
                this.pcbAmostra.Image = Image.FromFile(string.Format(@"{0}\bg_login_content.png", this.PastaDoTemaSelecionado()));
                if (imagemAnterior != null)
                {
                    imagemAnterior.Dispose();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
