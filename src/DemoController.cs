/*
 * Hides the current demo object and shows the one count steps away.
 */
using UnityEngine;

public class DemoController : MonoBehaviour
{
	[SerializeField]
	private GameObject[] m_Demos;

	private int _currentDemo;

	public void Move(int count)
	{
		m_Demos[_currentDemo].SetActive(false);
		_currentDemo += count;

		// Any underflow lands on the last demo and any overflow on the first.
		if (_currentDemo < 0)
			_currentDemo = m_Demos.Length - 1;
		if (_currentDemo >= m_Demos.Length)
			_currentDemo = 0;

		m_Demos[_currentDemo].SetActive(true);
	}
}
