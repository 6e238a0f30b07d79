// Testes de cada ação da tela, pelo App na plataforma stand-in, cada um com o seu próprio banco
using System;
using System.IO;
using System.Linq;
using Plataforma;
using TestesAprendizadoBD;
using TestesAprendizadoBD.Banco;
using Xamarin.Forms;
using Xunit;

namespace Testes
{
    public class TestesTela
    {
        static TestesTela() => Telefone.Iniciar();

        bool resposta;   //Resposta dada ao próximo alerta de dois botões
        readonly Tela tela;

        public TestesTela()
        {
            // On Linux, .NET resolves LocalApplicationData from XDG_DATA_HOME, so each test
            // instance gets a new temporary folder and, through Caminho, its own database file.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Directory.CreateTempSubdirectory().FullName);
            // The lambda reads the field when the alert appears, so a test sets resposta before
            // the tap; until then it is false and the alert is cancelled.
            Telefone.Responder = alerta => resposta;
            // UltimoAlerta is static and shared by all tests, so it is cleared to keep an alert
            // from an earlier test from satisfying an assertion.
            Telefone.UltimoAlerta = null;
            tela = Reiniciar();
        }

        static Tela Reiniciar() => new Tela(new App());   //Um novo início do App lê o mesmo arquivo

        // Os descritores do processo que ainda apontam para o arquivo do banco: conexões não fechadas
        static int Abertos()
        {
            string arquivo = DependencyService.Get<ICaminho>().GetPath("database.sqlite");
            // Each entry in /proc/self/fd is a link to an open file, so a count of 0 means every
            // connection to the database was closed.
            return Directory.GetFiles("/proc/self/fd").Count(fd => new FileInfo(fd).LinkTarget == arquivo);
        }

        [Fact]
        public void AdicionarGuardaOItemDesmarcado()
        {
            tela.Adicionar("Milk");

            var esperado = new[] { ("Milk", "unchecked.png", Color.Black) };
            Assert.Equal(esperado, tela.Linhas());
            Assert.Equal("", tela.Entrada.Text);
            Assert.Equal(0, Abertos());
            // A new App reads the same file, so the item survived on disk and not only on the
            // screen.
            Assert.Equal(esperado, Reiniciar().Linhas());
        }

        [Fact]
        public void AdicionarSemNomeMostraErroENaoGuarda()
        {
            tela.Adicionar("");

            // With no alert shown, ?. yields null and the assertion fails instead of throwing
            // NullReferenceException.
            Assert.Equal("Error", Telefone.UltimoAlerta?.Title);
            Assert.Empty(tela.Linhas());
            Assert.Empty(Reiniciar().Linhas());
        }

        [Fact]
        public void TocarUmaLinhaPerguntaEExcluiSoEla()
        {
            tela.Adicionar("Milk");
            tela.Adicionar("Bread");

            tela.Tocar(1);
            // resposta is still false here, so the alert is cancelled and both rows stay.
            Assert.Equal("Delete", Telefone.UltimoAlerta?.Title);
            Assert.Equal(2, tela.Linhas().Count);

            resposta = true;
            tela.Tocar(1);
            // Rows count from 1, so Tocar(1) removed Milk, the first item added.
            Assert.Equal("Bread", Assert.Single(tela.Linhas()).Texto);
            Assert.Equal(0, Abertos());
            Assert.Equal("Bread", Assert.Single(Reiniciar().Linhas()).Texto);
        }

        [Fact]
        public void MarcarAlternaEGuardaOEstado()
        {
            tela.Adicionar("Milk");

            tela.Marcar(1);
            // The checked state is read back from the file by a new App, not from the current
            // screen.
            Assert.Equal(("Milk", "checked.png", Color.LightGray), Assert.Single(Reiniciar().Linhas()));

            tela.Marcar(1);
            Assert.Equal(("Milk", "unchecked.png", Color.Black), Assert.Single(tela.Linhas()));
            Assert.Equal(0, Abertos());
            Assert.Equal(("Milk", "unchecked.png", Color.Black), Assert.Single(Reiniciar().Linhas()));
        }

        [Fact]
        public void ExcluirTodosPerguntaEEsvazia()
        {
            tela.Adicionar("Milk");
            tela.Adicionar("Bread");

            tela.Clicar("Delete all");
            Assert.Equal("Delete", Telefone.UltimoAlerta?.Title);
            // As with a tapped row, the first alert is cancelled and nothing is deleted.
            Assert.Equal(2, tela.Linhas().Count);

            resposta = true;
            tela.Clicar("Delete all");
            Assert.Empty(tela.Linhas());
            Assert.Equal(0, Abertos());
            Assert.Empty(Reiniciar().Linhas());
        }
    }
}
