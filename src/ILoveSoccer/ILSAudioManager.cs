/*
 * Plays background music with a crossfade and sets music and effect volumes, keeping both in
 * static ILSDataManager fields. OnShuffleBGM stops the older source, keeps the playing one as the
 * previous source and starts the new one at volume 0. It then sets m_bChangeBGM, so that Update
 * fades the previous source down and the new one up each frame. Update also moves on when the
 * current track stops or has looped past 240 seconds. Sound effects are played through NGUITools.
 */
using UnityEngine;

namespace ILoveSoccer
{
	public class ILSAudioManager : ILSSingleton<ILSAudioManager>
	{
		// Define
		//----------------------------------------------
		public AudioSource[] 	m_audioBGM;
		public AudioClip[] 		m_audioClip;
		
		public eILSBGM 			m_eCurBGM = eILSBGM.None;
		
		protected bool 			m_bChangeBGM;
		protected AudioSource 	m_prevBGM;
		protected AudioSource 	m_curBGM;
		
		protected float 		m_fBGMTimeOut;
		/// <summary>
		/// Fade speed in volume per second: at 0.5, fading up from 0 to a volume of 1 takes two
		/// seconds.
		/// </summary>
		private float 			m_fChangeTime = 0.5f;
		
		private float m_fSaveVolum;
		
		// CONSTRUCTOR
		public ILSAudioManager()
		{
		}
	
		private void Awake()
		{
			m_prevBGM = new AudioSource();
			m_curBGM = new AudioSource();
			
			SetVolumeBGM(ILSDataManager.m_fVolumeBGM);
			SetVolumeEffect(ILSDataManager.m_fVolumeEffect);
		}
	
		private void Update()
		{
			if(m_curBGM)
			{
		        // 60 * 4 is 240 seconds. The timer is held at 0 while a fade runs, so it counts
		        // from the end of the fade.
		        if(!m_curBGM.isPlaying || (m_curBGM.loop && m_fBGMTimeOut > (60 * 4)))
				    OnShuffleBGM(m_eCurBGM);
			}
	    
	    	m_fBGMTimeOut += Time.deltaTime;
	    			
			if(m_bChangeBGM == true)
			{
				m_fBGMTimeOut = 0.0f;
				
				if(m_prevBGM != null)
				{
					m_prevBGM.volume -= (m_fChangeTime * Time.deltaTime);
					if(m_prevBGM.volume <= 0.0f)
					{
						m_prevBGM.volume = 0.0f;
						m_prevBGM.Stop();
					}
				}
				
				if(m_curBGM != null)
				{
			    	// The fade ends only when the current source reaches the stored music volume,
			    	// and that clears m_bChangeBGM.
			    	if(m_curBGM.volume != ILSDataManager.m_fVolumeBGM)
					{
						m_curBGM.volume += (m_fChangeTime * Time.deltaTime);
						if(m_curBGM.volume >= ILSDataManager.m_fVolumeBGM)
						{
							m_curBGM.volume = ILSDataManager.m_fVolumeBGM;
							m_bChangeBGM = false;
						}
					}
				}
			}
		}
		
		public void SetVolumeBGM(float fValue)
	    {
	        ILSDataManager.m_fVolumeBGM = fValue;
	    
	    	if(m_curBGM != null)
				m_curBGM.volume = ILSDataManager.m_fVolumeBGM;
	    }

		public void SetBGMEnable(bool bEnable)
		{
			if(bEnable)
			{
				// Restores the volume saved by the last disable. Calls must alternate, because a
				// second disable in a row saves 0.
				SetVolumeBGM(m_fSaveVolum);
				m_fSaveVolum = 0.0f;
			}
			else
			{
				m_fSaveVolum = ILSDataManager.m_fVolumeBGM;
				SetVolumeBGM(0.0f);
			}
		}

		public void SetVolumeEffect(float fValue)
	    {
	        ILSDataManager.m_fVolumeEffect = fValue;
	        NGUITools.soundVolume = ILSDataManager.m_fVolumeEffect;
	    }

		// SOUND
		private int iSuffleCount;
		public void OnShuffleBGM(eILSBGM eBGM)
		{
			if(m_prevBGM != null)
			{
		        m_prevBGM.volume = 0.0f;
		        m_prevBGM.Stop();
			}
	        
			m_prevBGM = m_curBGM;
					
	        // None cycles through the sources from Normal_Start to Normal_End in order and wraps
	        // to the first after Normal_End. Any other value plays its own source.
	        if(eBGM == eILSBGM.None)
	        {
	        	m_curBGM = m_audioBGM[(int)eILSBGM.Normal_Start+iSuffleCount];
	        	iSuffleCount++; 
	        	if(((int)eILSBGM.Normal_Start + iSuffleCount) >= ((int)eILSBGM.Normal_End+1))
	        	{
	        		iSuffleCount = 0;
	        	}
	        }
	        else
	        m_curBGM = m_audioBGM[(int)eBGM];
	        
	        // When the chosen source is the one already playing, it is not kept as the previous
	        // source, so the fade-out doesn't mute it.
	        if(m_prevBGM == m_curBGM)
	        	m_prevBGM = null;
	        
	        if(m_curBGM != null)
	        {
	            m_curBGM.volume = 0.0f;
	            m_curBGM.Play();	
	        }
	        	        
			m_bChangeBGM = true;
		}
	
	    public void UpdateBGM(eILSBGM eCurBGM)
	    {
	    	// A repeated value changes nothing. When the target source is already current, only
	    	// m_eCurBGM is updated.
	    	if(m_eCurBGM == eCurBGM)
	    		return;
	    		
	    	eILSBGM ePrevBGM = m_eCurBGM;
	        m_eCurBGM = eCurBGM;
	        
	        if(ePrevBGM == eILSBGM.None && eCurBGM == eILSBGM.None)
	        	return; 	
	
	        
	        if(m_curBGM == m_audioBGM[(int)eCurBGM])
	        	return;
	    
	        OnShuffleBGM(eCurBGM);
	    }

		public AudioSource PlayAudioClip(eILSAudioClip eAudioClip, float volume=1.0f, float pitch=1.0f)
		{
			// None plays nothing and returns null. Otherwise the source returned by
			// NGUITools.PlaySound is handed back when the clip exists.
			if(eAudioClip == eILSAudioClip.None)
				return null;
				
			AudioSource pAudioSource = new AudioSource();
			AudioClip pAudioClip = m_audioClip[(int)eAudioClip];
			if(pAudioClip)
	        {
	          	pAudioSource = NGUITools.PlaySound(pAudioClip, volume, pitch);
	        }	
	        return pAudioSource;
		}
	}
}
