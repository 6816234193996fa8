// Tests run through the scene the start builds; they share that static scene, so one class
// keeps them running one at a time.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class EscenaTests
{
	pointsGestor punts;
	vinyetas comic;
	StringWriter sortida = new StringWriter();
	
	/// <summary>
	/// xUnit builds a new instance for every test, so each test redirects the console to a fresh
	/// writer and rebuilds the scene before it runs.
	/// </summary>
	public EscenaTests (  )  {
		Console.SetOut(sortida);
		Program.Escena();
		punts = Program.punts;
		comic = Program.comic;
	}
	
	/// <summary>
	/// Invariant formatting keeps the decimal point that Program.Ordre parses, so 1.05 seconds
	/// becomes 63 frames.
	/// </summary>
	static void Temps ( double segons  )  { Program.Ordre(new[] { "temps", segons.ToString(System.Globalization.CultureInfo.InvariantCulture) }); }
	
	/// <summary>
	/// Splits on single spaces and bypasses Main, so no state line is printed and sortida holds
	/// only what the scripts and Ordre write.
	/// </summary>
	static void Ordre ( string linia  )  { Program.Ordre(linia.Split(' ')); }
	
	static Transform Objecte ( string nom  )  { return GameObject.Find(nom).transform; }
	
	float Barra { get { return punts.barraVida.transform.localScale.x; } }
	
	static string Causa { get { return ((ControlHero)GameObject.Find("personatge").GetComponent(typeof(ControlHero))).causa; } }
	
	// la imatge de la vinyeta dins del pivot numero n
	static string Imatge ( int n  )  { return ((tk2dSprite)Objecte("PivotVinyeta_" + n).Cast<Transform>().Single().gameObject.GetComponent(typeof(tk2dSprite))).spriteName; }
	
	/// <summary>
	/// Counts Historyeta's direct children, the same way Estat does.
	/// </summary>
	int Vinyetes { get { return comic.Historyeta.transform.Cast<Transform>().Count(); } }
	
	[Fact]
	public void ObstaclePushedAlongZOthersOnlyLogged (  )  {
		Ordre("xoc obstacle");
		Assert.Equal(3, Objecte("obstacle").position.z);
		Ordre("xoc camera");
		// A second collision, this time with the camera, leaves the obstacle at the z the first
		// collision gave it.
		Assert.Equal(3, Objecte("obstacle").position.z);
		Assert.Equal(new[] { "m'he Txocat!", "NORMAL XOC", "NORMAL XOC" }, sortida.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries));
	}
	
	[Fact]
	public void SpinnerTurnsYvelAFrame (  )  {
		float abans = Objecte("spinner").eulerAngles.y;
		Temps(1);
		// Sixty frames at Yvel 2 degrees a frame add 120 degrees, wrapped at 360.
		Assert.Equal((abans + 120) % 360, Objecte("spinner").eulerAngles.y);
	}
	
	[Fact]
	public void BarDrainsUntilTheHeroDiesOnce (  )  {
		Ordre("empezarPuntuar");
		Assert.True(Barra < 1);
		Temps(40);
		// Forty seconds empties the bar, the hero dies with cause cansat, and scoring switches
		// off.
		Assert.Equal("cansat", Causa);
		Assert.False(punts.LifeController);
		float morta = Barra;
		Assert.True(morta < punts.unitX);
		Temps(1);
		// Once the hero is dead, the bar stays put for another second, and only one HeroDead line
		// is logged.
		Assert.Equal(morta, Barra);
		Assert.Single(sortida.ToString().Split('\n'), l => l.StartsWith("HeroDead"));
	}
	
	[Fact]
	public void DrinkRefillsUpToTheStartWidthThenDrainResumes (  )  {
		Ordre("empezarPuntuar");
		Temps(2);
		Ordre("cogeBote");
		Assert.False(punts.LifeController);
		// The drain is off right after the drink and back on within 63 frames, leaving the bar
		// just under full.
		Temps(1.05);
		Assert.True(punts.LifeController);
		Assert.True(Barra < 1 && Barra > 0.99f);
		Ordre("cogeBoteTurbo");
		Assert.Contains("Turbo", sortida.ToString());
	}
	
	[Fact]
	public void PauseStopsTheDrainAndResumeRestartsIt (  )  {
		Ordre("empezarPuntuar");
		Ordre("pausePuntuar");
		float parada = Barra;
		Temps(1);
		Assert.Equal(parada, Barra);
		Ordre("volverPuntuar");
		Assert.True(Barra < parada);
	}
	
	[Fact]
	public void StarsArePaddedToThreeDigits (  )  {
		Ordre("empezarPuntuar");
		Ordre("cogeEstrella");
		// Stars show as three digits: 1, 10 and 100 display as 001, 010 and 100.
		Assert.Equal("001", Program.Text("TextEstrelles"));
		for (int i = 1; i < 10; i++) punts.cogeEstrella();
		Assert.Equal("010", Program.Text("TextEstrelles"));
		for (int i = 10; i < 100; i++) punts.cogeEstrella();
		Assert.Equal("100", Program.Text("TextEstrelles"));
	}
	
	[Fact]
	public void YearsShowOnTheirText (  )  {
		Ordre("cogeMetros 1492");
		Assert.Equal("1492", Program.Text("TextYears"));
	}
	
	[Fact]
	public void UnknownMethodIsSaidUnknown (  )  {
		// Update is a declared public method and runs silently, while foo prints the unknown line.
		Ordre("Update");
		Ordre("foo");
		Assert.Equal("unknown: foo", sortida.ToString().Trim());
	}
	
	[Fact]
	public void RestartRefillsThenClearsCountersDeathAndCard (  )  {
		Ordre("empezarPuntuar");
		Ordre("cogeEstrella");
		Temps(40);
		Ordre("FinJuegoPuntuar false 7");
		Ordre("reiniciar");
		Assert.Equal("000", Program.Text("TextEstrelles"));
		// Right after reiniciar the stars read 000 and muerte still holds. After 123 more frames
		// the bar is full, muerte is cleared, and both card texts are empty.
		Assert.True(punts.muerte);
		Temps(2.05);
		Assert.Equal(1, Barra);
		Assert.False(punts.muerte);
		Assert.Equal(0, punts.puntsEstrelles);
		Assert.Equal("", Program.Text("EstrellesFin") + Program.Text("YearsFin"));
	}
	
	[Fact]
	public void EndOfGameWritesStarsAndYearsOnTheCard (  )  {
		Ordre("empezarPuntuar");
		Ordre("cogeEstrella");
		Ordre("FinJuegoPuntuar true 12");
		Assert.Equal("1 12", Program.Text("EstrellesFin") + " " + Program.Text("YearsFin"));
		Assert.True(((gestorFinalPoints)GameObject.Find("PivotFin3").GetComponent(typeof(gestorFinalPoints))).ganador);
	}
	
	[Fact]
	public void OpeningComicHandsOverToTheGame (  )  {
		Ordre("moureInicials");
		Assert.Equal(3, Vinyetes);
		Assert.Equal(384 + 550, Objecte("logoCyvarex").position.y);
		// At 330 frames one panel has already gone, and the first pivot shows vinyeta1.
		Temps(5.5);
		Assert.Equal(2, Vinyetes);
		Assert.Equal("vinyeta1", Imatge(1));
		Temps(3.6);
		// By 9.1 seconds scoring has begun and the logo is destroyed. Two seconds later no panels
		// remain.
		Assert.True(punts.LifeController);
		Assert.Null(GameObject.Find("logoCyvarex"));
		Temps(2);
		Assert.Equal(0, Vinyetes);
	}
	
	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void EndingComicBringsTheCardAndRemovesSkip ( bool despresInici  )  {
		if (despresInici) {
			Ordre("moureInicials");
			Temps(12);
		}
		Ordre("moureFinals");
		Assert.Equal("vinyeta4", Imatge(4));
		// skip still exists at 5.9 seconds and is gone by 6.1. The card then reaches x 0 within
		// another second, which is the tween's length.
		Temps(5.9);
		Assert.NotNull(GameObject.Find("skip"));
		Temps(0.2);
		Assert.Null(GameObject.Find("skip"));
		Assert.Null(GameObject.Find("logoCyvarex"));
		Temps(1);
		Assert.Equal(0, Objecte("PivotFin3").position.x);
	}
	
	[Fact]
	public void SkipEndsEitherPhaseAsItsOwnEndWould (  )  {
		Ordre("moureInicials");
		Temps(4);
		// Calling fiVinyetes partway through the opening leaves the same state as its natural end:
		// no panels, no logo, and scoring on.
		Ordre("fiVinyetes");
		Assert.Equal(0, Vinyetes);
		Assert.Null(GameObject.Find("logoCyvarex"));
		Assert.True(punts.LifeController);
		Ordre("moureFinals");
		Ordre("fiVinyetes");
		Assert.Equal(0, Vinyetes);
		Assert.Null(GameObject.Find("skip"));
		// Ten seconds after skipping the ending, the card sits at x 0 and no panels have come
		// back.
		Temps(10);
		Assert.Equal(0, Objecte("PivotFin3").position.x);
		Assert.Equal(0, Vinyetes);
	}
}
