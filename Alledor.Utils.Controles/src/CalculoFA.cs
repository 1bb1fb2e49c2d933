/*
 * Edits the Acerto do Ponto (FA calculation) settings of a ConfiguracaoDoCalculoFa: the calculation
 * type, the calculation server's address, port and connection type, whether calculation files are
 * generated, the console, maps and log folders, and the console time limit. The two drop-downs
 * offer only the values that survive a save and a reload of Settings.config: FA or PROPRIO, and
 * TCP or HTTP. TipoCalculo and TipoConexao are the drop-down selections, null when nothing is
 * chosen.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alledor.Utils.Aplicacao;
using Alledor.Utils.Base.Entidades;
using Alledor.Utils.Base.Entidades.Enumeradores;

namespace Alledor.Utils.Controles
{
    public partial class CalculoFA : UserControl
    {
        public CalculoFA()
        {
            InitializeComponent();

            cmbTipoCalculo.Items.Add(new KeyValuePair<TipoDeCalculoFa, string>(TipoDeCalculoFa.PROPRIO, "Próprio"));
            cmbTipoCalculo.Items.Add(new KeyValuePair<TipoDeCalculoFa, string>(TipoDeCalculoFa.FA, "Servidor de cálculo (FA)"));
            cmbTipoConexao.Items.Add(new KeyValuePair<TipoDeConexaoServCalculo, string>(TipoDeConexaoServCalculo.TCP, "TCP"));
            cmbTipoConexao.Items.Add(new KeyValuePair<TipoDeConexaoServCalculo, string>(TipoDeConexaoServCalculo.HTTP, "HTTP"));
        }

        #region Propriedades

        public TipoDeCalculoFa? TipoCalculo
        {
            get
            {
                if (cmbTipoCalculo.SelectedIndex < 0) return null;
                return ((KeyValuePair<TipoDeCalculoFa, string>)cmbTipoCalculo.SelectedItem).Key;
            }
            set
            {
                cmbTipoCalculo.SelectedIndex = -1;
                foreach (KeyValuePair<TipoDeCalculoFa, string> item in cmbTipoCalculo.Items)
                    if (value.HasValue && item.Key == value.Value) cmbTipoCalculo.SelectedItem = item;
            }
        }

        public TipoDeConexaoServCalculo? TipoConexao
        {
            get
            {
                if (cmbTipoConexao.SelectedIndex < 0) return null;
                return ((KeyValuePair<TipoDeConexaoServCalculo, string>)cmbTipoConexao.SelectedItem).Key;
            }
            set
            {
                cmbTipoConexao.SelectedIndex = -1;
                foreach (KeyValuePair<TipoDeConexaoServCalculo, string> item in cmbTipoConexao.Items)
                    if (value.HasValue && item.Key == value.Value) cmbTipoConexao.SelectedItem = item;
            }
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// A time limit of zero, as read from a Settings.config without one, shows the default of
        /// 180 seconds.
        /// </summary>
        public void MontarConfiguracaoDeCalculoFA(ConfiguracaoDoCalculoFa cfg)
        {
            TipoCalculo = cfg.TipoDoCalculo;
            TipoConexao = cfg.TipoDeConexao;
            txtIpDoServidor.Text = cfg.IpDoServidor;
            nudPorta.Value = cfg.Porta;
            chkGerarArquivos.Checked = cfg.GerarArqCalculo == GerarArquivosCalculo.Sim;
            txtDiretorioDoConsole.Text = cfg.DiretorioDoConsole;
            txtDiretorioDoConsoleGeracaoDeAcesso.Text = cfg.DiretorioDoConsoleGeracaoDeAcesso;
            txtDiretorioDosMaps.Text = cfg.DiretorioDosMaps;
            txtDiretorioDeLogs.Text = cfg.DiretorioDeLogs;
            nudTempoLimite.Value = cfg.TempoLimiteExecConsole > 0 ? cfg.TempoLimiteExecConsole : ConfiguracaoDoCalculoFa.ciTempoPadraoLimiteExecConsole;
        }

        /// <summary>
        /// A type must be chosen; calculating on the FA server also needs its address and the
        /// connection type. Warns about the first gap, as the other controls do.
        /// </summary>
        public bool ConfiguracoesCalculoFAValidas()
        {
            if (TipoCalculo == null)
            {
                Mensagem.OkEmAviso("O tipo do cálculo deve ser escolhido.");
                return false;
            }

            if (TipoCalculo == TipoDeCalculoFa.FA && string.IsNullOrEmpty(txtIpDoServidor.Text))
            {
                Mensagem.OkEmAviso("O servidor de cálculo deve ser preenchido.");
                txtIpDoServidor.Focus();
                return false;
            }

            if (TipoCalculo == TipoDeCalculoFa.FA && TipoConexao == null)
            {
                Mensagem.OkEmAviso("O tipo de conexão deve ser escolhido.");
                return false;
            }

            return true;
        }

        public ConfiguracaoDoCalculoFa configuracaoDoCalculoFa()
        {
            return new ConfiguracaoDoCalculoFa
            {
                TipoDoCalculo = TipoCalculo.GetValueOrDefault(),
                TipoDeConexao = TipoConexao.GetValueOrDefault(),
                IpDoServidor = txtIpDoServidor.Text,
                Porta = (int)nudPorta.Value,
                GerarArqCalculo = chkGerarArquivos.Checked ? GerarArquivosCalculo.Sim : GerarArquivosCalculo.Nao,
                DiretorioDoConsole = txtDiretorioDoConsole.Text,
                DiretorioDoConsoleGeracaoDeAcesso = txtDiretorioDoConsoleGeracaoDeAcesso.Text,
                DiretorioDosMaps = txtDiretorioDosMaps.Text,
                DiretorioDeLogs = txtDiretorioDeLogs.Text,
                TempoLimiteExecConsole = (int)nudTempoLimite.Value
            };
        }

        #endregion
    }
}
