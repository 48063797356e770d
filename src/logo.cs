/*
 * Keeps this scene up for two seconds through a coroutine, then loads scene 1_main.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class logo : MonoBehaviour
{
	// Use this for initialization
	void Start() {
		StartCoroutine("startlogo");
	}
	
	public IEnumerator startlogo() {
		yield return new WaitForSeconds(2f);
		SceneManager.LoadScene("1_main");
	}
}
