// Stand-in para a plataforma do telefone: mostra a página principal do App como texto e leva
// os toques aos seus próprios controles.
using System;
using System.Collections.Generic;
using System.Linq;
using TestesAprendizadoBD.Controls;
using Xamarin.Forms;

namespace Plataforma
{
    public class Tela
    {
        readonly Page pagina;

        public Tela(Application app)
        {
            pagina = app.MainPage;
            pagina.IsPlatformEnabled = true;   //Como uma plataforma, só então a página mostra alertas
        }

        public Entry Entrada => pagina.FindByName<Entry>("descrName");
        ListView Lista => pagina.FindByName<ListView>("Lista");

        // Cada linha da lista como a plataforma a monta pelo ItemTemplate: texto, imagem e cor
        public List<(string Texto, string Imagem, Color Cor)> Linhas()
        {
            return Enumerable.Range(1, Lista.TemplatedItems.Count).Select(linha =>
            {
                var texto = (Label)Grade(linha).Children[0];
                return (texto.Text, ((FileImageSource)Marca(linha).Source).File, texto.TextColor);
            }).ToList();
        }

        public void Adicionar(string texto)   //Digita o texto (cortado no MaxLength, como o teclado) e toca ADD
        {
            Entrada.Text = texto.Length > Entrada.MaxLength ? texto.Substring(0, Entrada.MaxLength) : texto;
            Clicar("ADD");
        }

        public void Tocar(int linha) => Lista.NotifyRowTapped(linha - 1, Lista.TemplatedItems[linha - 1]);

        public void Marcar(int linha) => ((TapGestureRecognizer)Marca(linha).GestureRecognizers[0]).SendTapped(Marca(linha));

        public void Clicar(string texto) => ((IButtonController)Elementos(pagina).OfType<Button>().First(b => b.Text == texto)).SendClicked();

        public void Imprimir()
        {
            Console.WriteLine($"[anúncio {Elementos(pagina).OfType<AdMobView>().First().AdUnitId}]");
            int n = 1;
            foreach (var (texto, imagem, cor) in Linhas())
                Console.WriteLine($"{n++}. {texto}  {imagem}  {cor.ToHex()}");
        }

        Grid Grade(int linha) => (Grid)((ViewCell)Lista.TemplatedItems[linha - 1]).View;

        Image Marca(int linha) => (Image)Grade(linha).Children[1];

        static IEnumerable<Element> Elementos(Element elemento)
        {
            return new[] { elemento }.Concat(((IElementController)elemento).LogicalChildren.SelectMany(Elementos));
        }
    }
}
