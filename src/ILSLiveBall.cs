/*
 * Places and spins the ball each frame from simulation data fetched by reference through
 * ILSLiveMarshalling, or pins it to a player's hand dummy while SetForcePosition holds a player.
 * SetView swaps the 2D and 3D child models by camera mode. In Top mode UpdateBall also scales the
 * model with the ball's height.
 */
using UnityEngine;

public class ILSLiveBall : ILSLiveObject 
{
    public Transform m_kModel;
    public Transform m_kModel_Debug;

    public sBallData m_pData;
    public Vector3 m_BallVal;
    public float Radius = 0.5f;

    /// <summary>
    /// Last mode applied by SetView; a repeated mode returns early without touching the children.
    /// </summary>
    private eLiveCamMode m_curMode;
    
    protected ILSLivePlayer m_ballHasPlayer;

    protected Vector3 m_kCalcPos = new Vector3(0f, 0f, 0f);

    /// <summary>
    /// Requires children named Model_2D and Model_3D under m_kModel. Leaving Top restores unit
    /// scale, because UpdateBall scales the model only in Top mode.
    /// </summary>
    public void SetView(eLiveCamMode eCamMode) 
    {
        if( m_curMode == eCamMode )
            return;

        if( eCamMode == eLiveCamMode.Top )
        {
            m_kModel.transform.Find("Model_2D").gameObject.SetActive(true);
            m_kModel.transform.Find("Model_3D").gameObject.SetActive(false);
        }
        else 
        {
            m_kModel.transform.Find("Model_2D").gameObject.SetActive(false);
            m_kModel.transform.Find("Model_3D").gameObject.SetActive(true);
            m_kModel.localScale = Vector3.one;
        }

        m_curMode = eCamMode;
    }

    /// <summary>
    /// The debug marker is hidden unless the build is in develop mode. The data struct is created
    /// here before UpdateBall fills it.
    /// </summary>
    void Start()
    {        
        if (ILSSingleton<ILSDataManager>.inst.Build_IsDevelopMode == false)
        {
            m_kModel_Debug.gameObject.SetActive(false);
        }

        m_pData = new sBallData();
    }

    void OnEnable()
    {        
        m_BallVal = Vector3.zero;
    }

    // GameLoop
    public void UpdateBall()
    {
        // Overwrites m_pData with this frame's ball data.
        ILSLiveMarshalling.Interface_GetBallData(ref m_pData);

        transform.position = GetPosition(m_pData.kPos);



        // During game over and half-time modes the ball's height is pinned to 0.15, keeping its x
        // and z.
        if ((ILSLiveState.m_eCurPlayMode == ePlayState.GameOver) ||
            (ILSLiveState.m_eCurPlayMode == ePlayState.HalfTime) ||
            (ILSLiveState.m_eCurPlayMode == ePlayState.HalfTimeScene))
        {
        
            var setValue = this.transform.position;
            this.transform.position = new Vector3(setValue.x, 0.15f, setValue.z);
        }

        

        // Velocity is accumulated into Euler angles every frame, so the spin advances in
        // proportion to how far the ball travels.
        m_BallVal += m_pData.kVal;

        m_kModel.localRotation = Quaternion.Euler(m_BallVal.x, m_BallVal.y, m_BallVal.z);

        if (m_curMode == eLiveCamMode.Top)
        {
            // Scale grows with height: y 0 gives 1.25 and y 3 gives 2.
            float size = 1f + (m_pData.kPos.y + 1f) * 0.25f;
            m_kModel.localScale = new Vector3(size, size, size);
        }

        if(ILSSingleton<ILSDataManager>.inst.Build_IsDevelopMode)
        {
            // The debug marker shows the raw data position, even while the visible ball sits in a
            // hand.
            m_kModel_Debug.transform.position = m_pData.kPos;
        }
    }

    /// <summary>
    /// A holding player's hand position overrides the data. Otherwise the data position is used and
    /// recorded in m_kCalcPos.
    /// </summary>
    protected Vector3 GetPosition(Vector3 kPos)
    {
        if (m_ballHasPlayer != null)
        {
            return m_ballHasPlayer.m_kHandDummy.transform.position;
        }

        m_kCalcPos = kPos;
        return kPos;
    }

    /// <summary>
    /// Passing null detaches the ball, so the next GetPosition returns to the data position.
    /// </summary>
    public void SetForcePosition(ILSLivePlayer player)
    {
        m_ballHasPlayer = player;
    }
}
