using Xamarin.Forms;

namespace TestesAprendizadoBD
{
	public class App : Application   //Classe que o aplicativo inicia
	{
		public App()
		{
			MainPage = new MainPage();
		}
	}
}
