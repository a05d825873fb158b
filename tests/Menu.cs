using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class Menu
{
	[Fact]
	public void BootLoadsTheMenuKeepingTheSoundtrack ()
	{
		Assert.StartsWith ("boot |", Jogo.Iniciar (RuntimePlatform.WindowsPlayer));
		GameObject trilha = GameObject.FindGameObjectWithTag ("trilha");
		Assert.StartsWith ("LEVEL |", Jogo.Comando ("wait 0.02"));
		Assert.Same (trilha, GameObject.FindGameObjectWithTag ("trilha"));
		Assert.Equal (0, PlayerPrefs.GetInt ("starting"));
		Assert.Equal (1, PlayerPrefs.GetInt ("trilha"));
		PlayerPrefs.SetInt ("trilha", 0);
		Application.LoadLevel (0);
		Jogo.Comando ("wait 0.04");
		Assert.Equal (0, PlayerPrefs.GetInt ("trilha"));
	}
}
