/*
 * Runs a shopping-list page on top of BancoDados. Each handler opens a fresh BancoDados in a using
 * block and performs one change: insert, delete one, delete all or update. It then re-queries the
 * whole table and rebinds the result to the Lista view, with the lista property holding the latest
 * query result. An item's checked state is stored as an image file name plus a text colour string.
 */
using System;
using System.Collections.Generic;
using TestesAprendizadoBD.Banco;
using Xamarin.Forms;

namespace TestesAprendizadoBD
{
	public partial class MainPage : ContentPage
	{
		private List<ItemCompras> lista { get; set; }

		public MainPage()
		{
			InitializeComponent();
			ConsultarBD();
		}

		/// <summary>
		/// Runs when a row is tapped and removes it only after the user confirms; the tapped object
		/// is cast directly, so Lista must be bound to ItemCompras items.
		/// </summary>
		private async void ExcluirItem(object sender, ItemTappedEventArgs e)
		{
			if (await DisplayAlert("Delete", "Do you want to remove the item?", "Yes", "No"))
			{
				ItemCompras item = (ItemCompras)e.Item;
				using BancoDados banco = new BancoDados();
				banco.Excluir(item);
				lista = banco.Consulta();
				Lista.ItemsSource = lista;
			}
		}

		private void ConsultarBD()
		{
			using BancoDados banco = new BancoDados();
			lista = banco.Consulta();
			Lista.ItemsSource = lista;
		}

		private void Adicionar(object sender, EventArgs e)
		{
			// Null or empty text shows an error instead of saving; whitespace-only text still
			// passes.
			if (!string.IsNullOrEmpty(descrName.Text))
			{
				ItemCompras item = new ItemCompras();
				item.Descricao = descrName.Text;
				item.ChkBox = "unchecked.png";
				item.TxtCor = "Black";
				using BancoDados banco = new BancoDados();
				banco.Cadastrar(item);
				lista = banco.Consulta();
				Lista.ItemsSource = lista;
				descrName.Text = "";
				return;
			}
			DisplayAlert("Error", "The item name was not specified.", "OK");
		}

		private async void RemoverTodos(object sender, EventArgs e)
		{
			if (await DisplayAlert("Delete", "Do you really want to remove all itens from the list? PS: if you want to remove only one item, just click on it.", "Yes", "No"))
			{
				using BancoDados banco = new BancoDados();
				banco.ExcluirTodos();
				lista = banco.Consulta();
				Lista.ItemsSource = lista;
			}
		}

		private void ChkTap(object sender, EventArgs e)
		{
			// Relies on the image's first gesture recognizer being a TapGestureRecognizer whose
			// CommandParameter is the row's item.
			ItemCompras item = ((TapGestureRecognizer)((Image)sender).GestureRecognizers[0]).CommandParameter as ItemCompras;
			// Any ChkBox value other than "unchecked.png" counts as checked, so tapping resets it
			// to unchecked with black text.
			if (item.ChkBox == "unchecked.png")
			{
				item.ChkBox = "checked.png";
				item.TxtCor = "LightGray";
			}
			else
			{
				item.ChkBox = "unchecked.png";
				item.TxtCor = "Black";
			}
			using BancoDados banco = new BancoDados();
			banco.Atualizar(item);
			lista = banco.Consulta();
			Lista.ItemsSource = lista;
		}
	}
}
