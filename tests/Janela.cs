using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ConfiguradorSATW.Tests
{
    /// <summary>
    /// Usa a janela principal como uma pessoa: escreve nos campos e clica nos botões. O
    /// substituto do SAT guarda o seu estado enquanto o processo vive, para todos os testes.
    /// </summary>
    class Janela
    {
        public const string Codigo = "12345678";
        public readonly ConfiguradorSAT tela = new ConfiguradorSAT();

        public Control Campo(string nome)
        {
            return tela.Controls.Find(nome, true)[0];
        }

        public Janela Escreve(string nome, string texto)
        {
            Campo(nome).Text = texto;
            return this;
        }

        public Janela Marca(string nome, bool marcado)
        {
            ((CheckBox)Campo(nome)).Checked = marcado;
            return this;
        }

        public Janela Escolhe(string nome, int indice)
        {
            ((ComboBox)Campo(nome)).SelectedIndex = indice;
            return this;
        }

        public string Clica(string botao)
        {
            typeof(Button).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Campo(botao), new object[] { EventArgs.Empty });
            return Campo("textResposta").Text;
        }

        /// <summary>
        /// Uma janela com o SAT já ativado com Codigo (ativa-o, se ainda não estiver).
        /// </summary>
        public static Janela Ativada()
        {
            Janela janela = new Janela().Escreve("textCodigo", Codigo).Escreve("textCNPJ", "11222333000181");
            Assert.Matches(@"\|040(00|03)\|", janela.Clica("buttonAtivar"));
            return janela;
        }
    }
}
