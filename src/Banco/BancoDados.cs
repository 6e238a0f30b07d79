using SQLite;
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace TestesAprendizadoBD.Banco
{
    class BancoDados : IDisposable   //Classe do banco de dados
    {
        SQLiteConnection _con; //Estabeleça a conexão com o Banco de Dados

        public BancoDados()
        {
            //Cria uma interface para passar o parametro referente ao arquivo
            string caminho_db = DependencyService.Get<ICaminho>().GetPath("database.sqlite");
            // The second argument true stores DateTime values as ticks.
            _con = new SQLiteConnection(caminho_db, true);   //Abre a conexão com o arquivo do banco de dados
            // CreateTable only creates the table when missing and adds new columns, so existing
            // rows survive each start.
            _con.CreateTable<ItemCompras>();   //Crie a tabela dos itens de compra
        }

        public void Cadastrar(ItemCompras itemCompra) //Função para inserir os registros no Banco de Dados 
        {
            // Insert fills Id from the auto-increment key; leave it at zero before inserting.
            _con.Insert(itemCompra);
        }

        public List<ItemCompras> Consulta() //Função para consultar os registros do Banco de Dados 
        {
            return _con.Table<ItemCompras>().ToList(); 
        }

        public void Excluir(ItemCompras itemCompra) //Função para excluir os registros no Banco de Dados 
        {
            // Delete and Update find the row by Id, so the item must come from Consulta or an
            // earlier insert.
            _con.Delete(itemCompra);
        }

        public void ExcluirTodos() //Função para excluir todos os registros no Banco de Dados 
        {
            _con.DeleteAll<ItemCompras>();
        }

        public void Atualizar(ItemCompras itemCompra) //Função para atualizar os registros no Banco de Dados 
        {
            _con.Update(itemCompra);
        }

        public void Dispose() //Fecha a conexão com o arquivo do banco de dados
        {
            _con.Dispose();
        }
    }

    /// <summary>
    /// Rows live in a table named "tabela"; renaming it orphans existing data.
    /// </summary>
    [Table("tabela")] //Nome da tabela
    class ItemCompras //Classe que descreve os itens que iremos inserir no Banco de Dados 
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public string Descricao { get; set; }   //Campo Descrição
        /// <summary>
        /// Checkbox state and colour are kept as text, so callers convert them both ways.
        /// </summary>
        public string ChkBox { get; set; }  //Estado do Checkbox
        public string TxtCor { get; set; }  //Cor da fonte do campo descrição 
    }

    public interface ICaminho
    {
        string GetPath(string ArquivoDB);
    }
}
