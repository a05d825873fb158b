/*
 * Shows the forward or backward arrow to match the unicycle's direction. Once the tutorial reaches
 * step 3, it starts play, fades both arrows out and ramps up the controller's torque.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class DirectionArrows : MonoBehaviour
{
	public GameObject frente;

	public GameObject tras;

	public GameObject player;

	public bool fimInstru;

	public virtual void Update()
	{
		print(PlayerPrefs.GetString("jogando"));
		// Resetting world rotation every frame keeps the arrows upright whatever the parent does.
		transform.rotation = Quaternion.Euler(0f, 0f, 0f);
		UnicycleController controlador = player.GetComponent<UnicycleController>();
		if (controlador.direcao == 1)
		{
			frente.SetActive(true);
			tras.SetActive(false);
		}
		else if (controlador.direcao == -1 || controlador.direcao == 0)
		{
			frente.SetActive(false);
			tras.SetActive(true);
		}
		// fimInstru latches, so the start happens only once.
		if (player.GetComponent<TutorialInstru>().etapa == 3 && !fimInstru)
		{
			fimInstru = true;
			PlayerPrefs.SetString("jogando", "true");
			Time.timeScale = 1f;
		}
		if (fimInstru)
		{
			Color corFrente = frente.renderer.material.color;
			// Alpha drops by 0.05 per second, so a fully opaque arrow takes 20 s to vanish.
			corFrente.a -= 0.05f * Time.deltaTime;
			frente.renderer.material.color = corFrente;
			Color corTras = tras.renderer.material.color;
			corTras.a -= 0.05f * Time.deltaTime;
			tras.renderer.material.color = corTras;
			player.GetComponent<TutorialInstru>().enabled = false;
			// Starting from the 5 set by TutorialInstru, a rise of 0.7 per second reaches 20 in
			// about 21 s.
			if (controlador.torque < 20f)
			{
				controlador.torque = controlador.torque + 0.7f * Time.deltaTime;
			}
		}
	}
}
