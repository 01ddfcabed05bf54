// Does the Unity player's part: loads the scenes and plays them from lines typed on standard input.
//   KEY KEY ... xN   N frames (1 without xN) with those keys held; "xN" or an empty line: no key
//   type TEXT        the code field submits TEXT;  click NAME  clicks that object;  skip  the skip button
// After each line it prints the scene and what each active object shows.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
Cenas.Registrar();
Engine.Load("CenaInicial");
Console.WriteLine("cena: CenaInicial");
string linha;
while ((linha = Console.ReadLine()) != null)
{
    var partes = linha.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    string comando = partes.FirstOrDefault();
    string resto = string.Join(" ", partes.Skip(1));
    if (comando == "type" || comando == "click" || comando == "skip")
    {
        var go = GameObject.Find(comando == "type" ? "Digitar" : comando == "skip" ? "Player" : resto);
        if (go == null) Console.WriteLine($"nada ativo em cena para {comando}");
        else if (comando == "type") GameObject.Find("BonecoVoodoo").GetComponent<Senha>().GetInput(resto);
        else if (comando == "skip") go.GetComponent<Player2>().Skip();
        else Engine.Click(go);
        // The UI event happens inside a frame.
        Quadros(1);
    }
    else
    {
        int n = 1;
        if (partes.Length > 0 && partes[^1].StartsWith('x') && int.TryParse(partes[^1][1..], out var m))
        {
            n = m;
            partes = partes[..^1];
        }
        var desconhecidas = partes.Where(p => !Enum.IsDefined(typeof(KeyCode), p));
        if (desconhecidas.Any()) Console.WriteLine("tecla desconhecida: " + string.Join(" ", desconhecidas));
        else Quadros(n, partes.Select(Enum.Parse<KeyCode>).ToArray());
    }
    Mostrar();
}

static string Cena() => SceneManager.GetActiveScene().name;

static void Quadros(int n, params KeyCode[] teclas)
{
    for (int i = 0; i < n; i++)
    {
        var antes = Cena();
        Engine.Frame(teclas);
        if (Cena() != antes) Console.WriteLine("cena: " + Cena());
    }
}

static void Mostrar()
{
    Console.WriteLine($"[{Cena()}]");
    foreach (var grupo in Engine.Objects.Where(o => o.activeInHierarchy).GroupBy(o => o.name))
    {
        var go = grupo.First();
        var s = grupo.Count() > 1 ? $"  {go.name} x{grupo.Count()}" : $"  {go.name} {go.transform.position}";
        if (go.transform.localScale.x != 1f) s += $" escala {go.transform.localScale.x}";
        if (go.GetComponent<SpriteRenderer>() is SpriteRenderer sr) s += $" sprite {sr.sprite?.name}";
        if (go.GetComponent<Text>() is Text t) s += $" \"{t.text.Replace("\n", " / ")}\"";
        if (go.GetComponent<CanvasGroup>() is CanvasGroup cg) s += $" alpha {cg.alpha:0.00}";
        if (go.GetComponent<AudioSource>() is AudioSource a) s += $" mudo {a.mute} ícone {go.GetComponent<GUITexture>()?.texture?.name}";
        if (go.GetComponent<Animator>() is Animator an) s += " animação " + string.Join(",", new[] { "moveLados", "moveUp", "moveDown" }.Where(an.GetBool));
        if (go.GetComponent<Player2>() is Player2 p) s += $" velocidade {p.velocidade}";
        if (go.GetComponent<Bruxa>() is Bruxa b) s += $" direcao {b.direcao}";
        Console.WriteLine(s);
    }
}
