// Stand-in para a plataforma do telefone: inicia o App e lê os comandos da entrada padrão,
// cada um um toque nos controles da tela.
using System;
using Plataforma;
using TestesAprendizadoBD;

Telefone.Iniciar();
Telefone.Responder = alerta =>
{
    Console.Write("y/n? ");
    return Console.ReadLine() == "y";
};
var tela = new Tela(new App());
tela.Imprimir();
string linha;
while ((linha = Console.ReadLine()) != null)
{
    string[] partes = linha.Trim().Split(' ', 2);
    string resto = partes.Length > 1 ? partes[1] : "";
    int.TryParse(resto, out int n);
    switch (partes[0])
    {
        case "add": tela.Adicionar(resto); break;
        case "tap": tela.Tocar(n); break;
        case "check": tela.Marcar(n); break;
        case "clear": tela.Clicar("Delete all"); break;
        default: Console.WriteLine("comandos: add TEXTO, tap N, check N, clear"); break;
    }
    tela.Imprimir();
}
