/*
 * SetNumber starts a count from the value shown now, or shows the value at once on the first call.
 * Update then moves linearly from m_nFrom to m_nTarget over m_fCountingTime seconds, and stops
 * once the shown value reaches the target.
 */
using UnityEngine;

namespace GameLogic
{
	// Counts a UILabel's number up or down to the value it was given, over a short time.
	[RequireComponent(typeof(UILabel))]
	public class SmoothNumberCounting_For_UILabel : MonoBehaviour
	{
		public float		m_fCountingTime		= 0.5f;

		private long		m_nFrom;
		private long		m_nTarget;
		private long		m_nShown;
		private float		m_fElapsed;
		private bool		m_bSet;

		public void SetNumber( long nValue )
		{
			m_nFrom		= m_bSet ? m_nShown : nValue;
			m_nTarget	= nValue;
			m_fElapsed	= 0.0f;
			m_bSet		= true;
			Show( m_nFrom );
		}

		public long GetNumber()
		{
			return m_nTarget;
		}

		void Update()
		{
			if( !m_bSet || m_nShown == m_nTarget ) return;

			m_fElapsed += Time.deltaTime;
			// A counting time of zero or less finishes on the next frame.
			float fRate = m_fCountingTime <= 0.0f ? 1.0f : Mathf.Clamp01( m_fElapsed / m_fCountingTime );
			// For example, counting from 100 to 200 over 0.5 s shows 150 at 0.25 s; the last step
			// snaps to the target.
			Show( fRate >= 1.0f ? m_nTarget : m_nFrom + (long)( ( m_nTarget - m_nFrom ) * (double)fRate ) );
		}

		void Show( long nValue )
		{
			m_nShown = nValue;
			GetComponent<UILabel>().text = string.Format( "{0:n0}", nValue );
		}
	}
}
