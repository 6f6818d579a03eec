/*
 * Does the engine's part: opens cenastart, then reads one command a line from standard input and
 * feeds it to the scripts as a player's input, until input ends or the game quits. After each
 * command it prints the scene and each active object that shows.
 */
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	public static void Main ()
	{
		Cenas.registrar();
		Motor.abrir("cenastart");
		Motor.quadro();
		mostrar();
		string linha;
		while(!Motor.saiu && (linha = Console.ReadLine()) != null){
			if(executar(linha)){ mostrar(); }
			else{ Console.WriteLine("can't read: " + linha); }
		}
	}

	// click X Y, touch X Y, key NAME, drag X1 Y1 X2 Y2, dragA X1 Y1 X2 Y2, wait S. Each input is
	// followed by one frame without input, so that what it started shows.
	public static bool executar (string linha)
	{
		string[] p = linha.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		float[] n = new float[p.Length];
		bool numeros = true;
		for(int i = 1; i < p.Length; i++){
			numeros &= float.TryParse(p[i], NumberStyles.Float, CultureInfo.InvariantCulture, out n[i]);
		}
		KeyCode tecla;
		if(p.Length == 2 && p[0] == "key" && Enum.TryParse(p[1], out tecla) && Enum.IsDefined(tecla)){
			Input.keysDown.Add(tecla);
			Motor.quadro();
		}else if(!numeros){
			return false;
		}else if(p.Length == 3 && p[0] == "click"){
			Input.mousePosition = new Vector3(n[1], n[2], 0);
			Input.mouseDown = true;
			Motor.quadro();
		}else if(p.Length == 3 && p[0] == "touch"){
			Input.touches = new Touch[] { new Touch { position = new Vector2(n[1], n[2]), phase = TouchPhase.Began } };
			Motor.quadro();
		}else if(p.Length == 2 && p[0] == "wait" && n[1] >= 0){
			for(int i = (int)Math.Round(n[1] / Time.deltaTime); i > 0; i--){ Motor.quadro(); }
			return true;
		}else if(p.Length == 5 && (p[0] == "drag" || p[0] == "dragA")){
			for(int i = 0; i <= 10; i++){
				Vector2 ponto = new Vector2(n[1] + (n[3] - n[1]) * i / 10, n[2] + (n[4] - n[2]) * i / 10);
				if(p[0] == "drag"){
					Input.touches = new Touch[] { new Touch { position = ponto, phase = i == 0 ? TouchPhase.Began : TouchPhase.Moved } };
				}else{
					Input.mousePosition = ponto;
					Input.keysHeld.Add(KeyCode.A);
				}
				Motor.quadro();
			}
		}else{
			return false;
		}
		Motor.quadro();
		return true;
	}

	// name [tag] at the screen point that hits it, texture and shader, text.
	public static void mostrar ()
	{
		Console.WriteLine("== " + Motor.cena);
		foreach(GameObject o in Motor.objetos){
			Renderer r = o.renderer;
			GUIText g = o.GetComponent<GUIText>();
			TextMesh t = o.GetComponent<TextMesh>();
			if(!o.activeInHierarchy || (r == null && g == null && t == null)){ continue; }
			string linha = "  " + o.name + " [" + o.tag + "]";
			Vector3? s = ponto(o);
			if(s != null){ linha += " at " + s.Value.x + " " + s.Value.y; }
			if(r != null){ linha += " texture " + nome(r.material.mainTexture) + " shader " + nome(r.material.shader); }
			if(g != null){ linha += " text \"" + g.text + "\" size " + g.fontSize; }
			if(t != null){ linha += " text \"" + t.text + "\""; }
			Console.WriteLine(linha);
		}
	}

	// A whole screen point, on the screen, whose ray hits this object first; null when none.
	public static Vector3? ponto (GameObject o)
	{
		Collider c = o.GetComponent<Collider>();
		Camera cam = Camera.main;
		if(c == null || cam == null){ return null; }
		foreach(float fy in new float[] { 0, 0.4f, -0.4f }){
			foreach(float fx in new float[] { 0, 0.4f, -0.4f }){
				Vector3 s = cam.WorldToScreenPoint(o.transform.position + new Vector3(c.size.x * fx, c.size.y * fy, 0));
				s = new Vector3((float)Math.Round(s.x), (float)Math.Round(s.y), 0);
				RaycastHit hit;
				if(s.x >= 0 && s.x <= cam.pixelWidth && s.y >= 0 && s.y <= cam.pixelHeight
					&& Physics.Raycast(cam.ScreenPointToRay(s), out hit) && hit.collider == c){ return s; }
			}
		}
		return null;
	}

	static string nome (UnityEngine.Object o)
	{
		return o == null ? "-" : o.name;
	}
}
