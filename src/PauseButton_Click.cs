/*
 * Declares three public click handlers whose bodies are empty, so invoking them does nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PauseButton_Click : MonoBehaviour
{
	public void Pause_Click()
	{
	}

	public void Comp_Click()
	{
	}

	public void Fail_Click()
	{
	}
}
