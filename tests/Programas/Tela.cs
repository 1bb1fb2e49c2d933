/*
 * Runs a program's Main on a UI thread of its own, with its arguments, as its users start it, and
 * drives its forms from the test thread. The forms' message boxes (Alledor.Utils.Aplicacao.Mensagem
 * calls MessageBox.Show) are modal forms of Mono's MessageBox.MessageBoxForm: while the test waits,
 * each one that opens is recorded in Mensagens (its text is Mono's private field msgbox_text) and
 * answered with its first button, OK or Yes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Testes.Programas
{
    public sealed class Tela
    {
        private readonly Thread Interface;
        private readonly HashSet<Form> Vistas = new HashSet<Form>();
        public readonly List<string> Mensagens = new List<string>();
        public static Exception Falha;

        public Tela(Action<string[]> main, params string[] argumentos)
        {
            Falha = null;
            Interface = new Thread(() =>
            {
                try { main(argumentos); }
                catch (Exception e) { Falha = e; }
            });
            Interface.SetApartmentState(ApartmentState.STA);
            Interface.IsBackground = true;
            Interface.Start();
        }

        /// <summary> The form of type T once it is shown and its Load has run. </summary>
        public T Janela<T>() where T : Form
        {
            T janela = null;
            Aguardar(() => (janela = Abertas().OfType<T>().FirstOrDefault(f => f.IsHandleCreated && f.Visible)) != null);
            Executar(janela, () => { });
            return janela;
        }

        public T Controle<T>(Form janela, string nome) where T : Control
        {
            return (T)janela.Controls.Find(nome, true).Single();
        }

        public void Clicar(Form janela, string botao)
        {
            var b = Controle<Button>(janela, botao);
            Executar(janela, () => b.PerformClick());
        }

        /// <summary> Runs the action on the UI thread and waits for it, answering the boxes it opens. </summary>
        public void Executar(Form janela, Action acao)
        {
            bool feito = false;
            janela.BeginInvoke((Action)(() => { try { acao(); } finally { feito = true; } }));
            Aguardar(() => feito);
        }

        /// <summary> Waits for Main to return. </summary>
        public void Terminar()
        {
            Aguardar(() => !Interface.IsAlive);
        }

        private void Aguardar(Func<bool> condicao)
        {
            DateTime limite = DateTime.Now.AddSeconds(60);
            while (true)
            {
                foreach (Form caixa in Abertas().Where(f => f.GetType().Name == "MessageBoxForm" && f.IsHandleCreated && !Vistas.Contains(f)))
                {
                    Vistas.Add(caixa);
                    Mensagens.Add((string)caixa.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(caixa));
                    var resposta = (MessageBoxButtons)caixa.GetType().GetField("msgbox_buttons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(caixa) == MessageBoxButtons.YesNo ? DialogResult.Yes : DialogResult.OK;
                    caixa.BeginInvoke((Action)(() => caixa.DialogResult = resposta));
                }
                if (Falha != null)
                    throw new Exception("Exceção na interface.", Falha);
                if (condicao())
                    return;
                if (DateTime.Now > limite)
                    throw new TimeoutException("Mensagens: " + string.Join(" | ", Mensagens));
                Thread.Sleep(50);
            }
        }

        private static List<Form> Abertas()
        {
            try { return Application.OpenForms.Cast<Form>().ToList(); }
            catch (InvalidOperationException) { return new List<Form>(); }
        }
    }
}
