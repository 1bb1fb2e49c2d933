/*
 * Entry point of the setup tool: the first command-line argument picks installation,
 * configuration, update or help, and the matching Windows form runs as the application's main
 * window. Configuration and update first load the saved installation settings through Arquivista
 * and stop with an error message when none exist; installation starts from fixed defaults instead.
 * With no arguments, or a first argument that matches no switch, the program exits without showing
 * anything.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using SRHWeb.Configuracao;
using Alledor.Utils.Base.Entidades.Enumeradores;
using Alledor.Utils.Aplicacao;

namespace SRHWeb
{
    public static class Program
    {

        [STAThread]
        public static void Main(string[] args)
        {
            // Both calls must come before any form is created, or the visual style and text
            // rendering settings do not apply.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (args != null && args.Length > 0)
            {
                // Only args[0] selects the mode, and it is matched by substring, so the branches
                // are tried in this order and the first switch it contains wins.
                if (args[0].Contains(ArgumentosSRHWeb.Configurador))
                {
                    try
                    {
                        Arquivista arquivista = new Arquivista();
                        if (arquivista.AbrirConfiguracoes())
                        {
                            // Each Usa flag is true only when the saved name for that application
                            // is non-empty, so the form opens with just the applications recorded
                            // by the earlier installation; Cores carries over CoresDoPortal.
                            Application.Run(new FormCfgSRHWeb { Modo = ModoOperante.Config, NomeDoSite = arquivista.WebSite, NomeAppPortal = arquivista.Portal, NomeAppSolicitacoes = arquivista.Solicitacoes, NomeAppQuiosque = arquivista.Quiosque, UsaPortal = !String.IsNullOrEmpty(arquivista.Portal), UsaSolicitacoes = !String.IsNullOrEmpty(arquivista.Solicitacoes), UsaQuiosque = !String.IsNullOrEmpty(arquivista.Quiosque), Cores = arquivista.CoresDoPortal });                            
                        }
                        else
                        {
                            Mensagem.OkEmFalha("É necessário realizar uma instalação com o Instalador de Recursos Humanos Web da Exemplar Sistemas antes de utilizar o Configurador.");
                        }

                    }
                    catch (Exception ex)
                    {
                        // An exception while reading the settings or while the form runs is shown
                        // as a failure message instead of ending the process unhandled.
                        Mensagem.OkEmFalha(ex.Message);
                    }
                }
                else if (args[0].Contains(ArgumentosSRHWeb.Instalador))
                {
                    // Installation reads no saved settings: portal and requests start enabled and
                    // the kiosk starts disabled.
                    FormSRHWeb formSRHWeb = new FormSRHWeb();
                    formSRHWeb.Modo = ModoOperante.Instalacao;
                    formSRHWeb.UsaPortal = true;
                    formSRHWeb.UsaSolicitacoes = true;
                    formSRHWeb.UsaQuiosque = false;
                    // Every argument, args[0] included, is compared by exact equality with
                    // UsaQuiosque, so the kiosk switch can follow the mode switch in any position.
                    foreach (string argumentoQuiosque in args)
                    {
                        if (argumentoQuiosque.Equals(ArgumentosSRHWeb.UsaQuiosque)) formSRHWeb.UsaQuiosque = true;
                    }
                    
                    Application.Run(formSRHWeb);
                }
                else if (args[0].Contains(ArgumentosSRHWeb.Atualizador))
                {
                    try
                    {
                        Arquivista arquivista = new Arquivista();
                        if (arquivista.AbrirConfiguracoes())
                        {
                            // Same mapping from saved settings as the configurator, but onto the
                            // main form in update mode and without the colours.
                            Application.Run(new FormSRHWeb { Modo = ModoOperante.Atualizacao, NomeDoSite = arquivista.WebSite, NomeAppPortal = arquivista.Portal, NomeAppSolicitacoes = arquivista.Solicitacoes, NomeAppQuiosque = arquivista.Quiosque, UsaPortal = !String.IsNullOrEmpty(arquivista.Portal), UsaSolicitacoes = !String.IsNullOrEmpty(arquivista.Solicitacoes), UsaQuiosque = !String.IsNullOrEmpty(arquivista.Quiosque) });
                        }
                        else
                        {
                            Mensagem.OkEmFalha("É necessário realizar uma instalação com o Instalador de Recursos Humanos Web da Exemplar Sistemas antes de utilizar o Atualizador.");
                        }
                    }
                    catch (Exception ex)
                    {
                        Mensagem.OkEmFalha(ex.Message);
                    }
                }
                else if (args[0].Contains(ArgumentosSRHWeb.Ajuda))
                {
                    // Fixed text listing the switches; it is not built from the ArgumentosSRHWeb
                    // values.
                    Mensagem.OkEmSucesso("/Instala Inicia em modo Instalacao." + Environment.NewLine +
                                         "/Instala /UsaQuiosque  Inicia em modo Instalação com o Quiosque." + Environment.NewLine +
                                         "/Configura Inicia em modo de Configuração." + Environment.NewLine +
                                         "/Atualiza Inicia em modo de Atualização.");
                }
            }    
        }
    }
}
