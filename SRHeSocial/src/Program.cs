/*
 * Entry point of the eSocial service setup tool: the first command-line argument picks
 * installation, update, configuration or help, and the matching form runs as the main window. A
 * single Arquivista loads the saved settings for every mode; update and configuration refuse to
 * start without them, while installation only uses them, when present, to prefill the site, the
 * application name and the installed service type. With no arguments, or a first argument that
 * matches no switch, nothing is shown.
 */
using System;
using Alledor.Utils.Aplicacao;
using Alledor.Utils.Gerenciador.Configuracao;

namespace SRHeSocial
{
    public static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            // Both calls must come before any form is created, or the visual style and text
            // rendering settings do not apply.
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
            if (args != null && args.Length > 0)
            {
                // Created before the mode is known and shared by every branch; settings are loaded
                // only inside a branch through AbrirConfiguracoes.
                Arquivista arquivista = new Arquivista();
                //Instalação
                if (args[0].Contains(ArgumentosSRHeSocial.Instalador))
                {
                    // The installer form opens whether or not settings load; without them its
                    // names and service type keep their default values.
                    FormSRHeSocial frm = new FormSRHeSocial();
                    frm.Modo = Alledor.Utils.Base.Entidades.Enumeradores.ModoOperante.Instalador;
                    if (arquivista.AbrirConfiguracoes(false))
                    {
                        frm.NomeDoSite = arquivista.NomeDoSite;
                        frm.NomeDaAplicacao = arquivista.NomeDaAplicacao;
                        frm.TipoDeServicoInstalado = arquivista.TipoDeServico;
                    }
                    // This branch has no try/catch of its own, so an exception from
                    // AbrirConfiguracoes or from the form is not turned into a message box here.
                    System.Windows.Forms.Application.Run(frm);
                }
                //Atualiza
                else if (args[0].Contains(ArgumentosSRHeSocial.Atualizador))
                {
                    try
                    {
                        // Without an earlier installation the updater stops with a failure message
                        // and no form opens.
                        if (arquivista.AbrirConfiguracoes(false))
                        {
                            FormSRHeSocial frm = new FormSRHeSocial();
                            frm.Modo = Alledor.Utils.Base.Entidades.Enumeradores.ModoOperante.Atualizador;
                            frm.NomeDoSite = arquivista.NomeDoSite;
                            frm.NomeDaAplicacao = arquivista.NomeDaAplicacao;
                            frm.TipoDeServicoInstalado = arquivista.TipoDeServico;
                            System.Windows.Forms.Application.Run(frm);
                        }
                        else
                        {
                            Mensagem.OkEmFalha("É necessário realizar uma instalação com o Instalador do Serviço do eSocial da Empresa Exemplo antes de utilizar o Atualizador.");
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception while loading the settings or while the form runs is shown
                        // here as a failure message.
                        Mensagem.OkEmFalha(ex.Message);
                    }
                }
                //Configuração
                else if (args[0].Contains(ArgumentosSRHeSocial.Configurador))
                {
                    try
                    {
                        if (arquivista.AbrirConfiguracoes(false))
                        {
                            // The configurator uses its own form, filled with the same saved
                            // values the updater copies.
                            FormCfgSRHeSocial frm = new FormCfgSRHeSocial();
                            frm.Modo = Alledor.Utils.Base.Entidades.Enumeradores.ModoOperante.Configurador;
                            frm.NomeDoSite = arquivista.NomeDoSite;
                            frm.NomeDaAplicacao = arquivista.NomeDaAplicacao;
                            frm.TipoDeServicoInstalado = arquivista.TipoDeServico;
                            System.Windows.Forms.Application.Run(frm);
                        }
                        else
                        {
                            Mensagem.OkEmFalha("É necessário realizar uma instalação com o Instalador do Serviço do eSocial da Empresa Exemplo antes de utilizar o Configurador.");
                        }
                    }
                    catch (Exception ex)
                    {
                        Mensagem.OkEmFalha(ex.Message);
                    }
                }
                //Ajuda
                else if (args[0].Contains(ArgumentosSRHeSocial.Ajuda))
                {
                    // Fixed text listing the three mode switches; it is not built from the
                    // ArgumentosSRHeSocial values.
                    Mensagem.OkEmSucesso(
                        "/Instala Inicia em modo Instalacao." + Environment.NewLine +
                        "/Configura Inicia em modo de Configuração." + Environment.NewLine +
                        "/Atualiza Inicia em modo de Atualização.");
                }
            }
        }
    }
}
