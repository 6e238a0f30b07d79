using System;
using System.IO;
using TestesAprendizadoBD.Banco;
using Xamarin.Forms;

[assembly: Dependency(typeof(Caminho))]
namespace TestesAprendizadoBD.Banco
{
    class Caminho : ICaminho   //Caminho do arquivo do banco de dados na pasta de dados do aplicativo
    {
        public string GetPath(string ArquivoDB)
        {
            // Create makes the folder if it is missing. On Linux it follows XDG_DATA_HOME, which
            // each test redirects.
            string pasta = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create);
            return Path.Combine(pasta, ArquivoDB);
        }
    }
}
