/*
 * Positions this camera each frame from the ball marker according to its mode, and switches to
 * tweened or player-mounted cameras in special play modes. UpdateCamera computes the Dynamic1 or
 * Static1 placement, then calls ProcessMountingCams, which picks a tween camerawork or a player's
 * front camera and records the active one in m_curCamera. StopMountingCams turns off the player
 * cameras and resets m_curCamera to this object's Camera. lastPlayer links the two: a celebration
 * stores the main player's index there, and StopMountingCams uses it to switch that player's
 * cameras off.
 */
using UnityEngine;

public class ILSLiveCamera : ILSLiveObject
{
    public eLiveCamMode m_eMode;

    public float smooth = 3f;

    public Transform m_trmCamPos;
    public Transform m_trmBallPos;

    public ILSTweenCamera m_tweenCam;

    public Camera m_curCamera;

    protected int lastPlayer = -1;

    
    /// <summary>
    /// Limits for the Dynamic1 height drop, forward pull-back and x/z bounds.
    /// </summary>
    public float m_limitHeight = 5;
    public float m_limitForward = 15;
    public float m_limitBound = 30;

    public void InitCamera()
    {        
        m_curCamera = gameObject.GetComponent<Camera>();        

        if (m_tweenCam)
        {
            m_tweenCam.StopSelected();
        }
    }

    public void OnEnable()
    {        
        InitCamera();
    }

    public void UpdateCamera()
    {        
        if (m_eMode == eLiveCamMode.Dynamic1)
        {
            // Ball coordinates are scaled to rates: a ball at z 50 gives zRate 1.5, and one at x
            // -20 gives xRate -0.4.
            float ballPosZRate = m_trmBallPos.position.z / 100f * 3;
            float ballPosXRate = m_trmBallPos.position.x / 100f * 2f;
            float height = m_trmBallPos.position.y;

            // The anchor sits at x = xRate*10, 12 plus the ball height above, and 24 + zRate*10
            // along local z.
            m_trmCamPos.localPosition = new Vector3(ballPosXRate * 10f, 12 + height, 24f + ballPosZRate * 10f);

            Vector3 camStartPos = new Vector3(m_trmCamPos.position.x, m_trmCamPos.position.y, m_trmCamPos.position.z);
            camStartPos.x = Mathf.Clamp(camStartPos.x, -m_limitBound, m_limitBound);
            // With the default bound of 30, x is clamped to -30..30 and z to 0..60.
            camStartPos.z = Mathf.Clamp(camStartPos.z, m_limitBound - m_limitBound , m_limitBound + m_limitBound );

            // The height drop is zRate*limit clamped to -2.5..5 with default limits; zRate 1.5
            // gives 7.5, clamped to 5. The ball height is subtracted along with it.
            float backHeight = Mathf.Clamp(ballPosZRate * m_limitHeight, -m_limitHeight * 0.5f, m_limitHeight);


            camStartPos.y -= (backHeight + height);


            // The pull-back is clamped to -7.5..15, so zRate 1.5 gives 22.5, clamped to 15.
            float forwardBack = Mathf.Clamp(ballPosZRate * m_limitForward, -m_limitForward * 0.5f, m_limitForward);
            camStartPos.z -= forwardBack;
            
            // The lerp rate is at least 1 and grows with zRate; zRate 1.5 makes it 15, so the
            // camera catches up faster as the ball goes deeper.
            float rate = Mathf.Max(1f, ballPosZRate * 10f);

            this.transform.position = Vector3.Lerp(this.transform.position, camStartPos, Time.deltaTime * smooth * rate);
            this.transform.forward = Vector3.Lerp(this.transform.forward, m_trmCamPos.forward, Time.deltaTime * smooth * rate);
                        
            // Resets the rotation to a fixed base every frame, so the yaw and pitch below are
            // always applied from the same starting orientation.
            this.transform.rotation = new Quaternion(0f, 1f, 0f, 1f);

            Vector3 dummy = this.transform.forward;

            Vector3 targetDir = m_trmBallPos.position - this.transform.position;
            targetDir.Normalize();

            // Vector3.Angle is unsigned, so this yaw is always between 50 and 130 degrees in the
            // same turning direction.
            float angle = ContAngle(dummy, targetDir, ballPosXRate);            
            this.transform.Rotate(Vector3.up, angle);

            // Pitch is 35 - zRate*10 clamped to 10..33, minus the ball height; zRate 1.5 with the
            // ball at y 1 gives 19.
            float cameraRot = Mathf.Clamp(35f - (ballPosZRate * 10f), 10f, 33f);
            this.transform.Rotate(Vector3.right, cameraRot - height);

            if (ILSSingleton<ILSDataManager>.inst.Build_IsDevelopMode)
            {
                Debug.DrawRay(dummy, targetDir * 20f, new Color(0f, 0f, 1f), 0f, true);

                Debug.DrawLine(this.transform.position, m_trmCamPos.position, new Color(0f, 1f, 0f), 0f, true);
                Debug.DrawLine(this.transform.position, m_trmBallPos.position, new Color(1f, 0f, 0f), 0f, true);
            }
        }
        else if (m_eMode == eLiveCamMode.Static1)
        {
            float ballPosZRate = m_trmBallPos.position.z / 100f * 3f;
            float ballPosXRate = m_trmBallPos.position.x / 100f * 2f;
            float height = m_trmBallPos.position.y;
            // Static1 follows only the ball's x, clamped to ±limitBound, and keeps the camera's
            // own height and depth.
            m_trmCamPos.localPosition = new Vector3(ballPosXRate * 10f, m_trmCamPos.localPosition.y, m_trmCamPos.localPosition.z);

            Vector3 camStartPos = new Vector3(m_trmCamPos.position.x, this.transform.position.y, this.transform.position.z);
            camStartPos.x = Mathf.Clamp(camStartPos.x, -m_limitBound, m_limitBound);
            this.transform.position = Vector3.Lerp(this.transform.position, camStartPos, Time.deltaTime * smooth);
        }
        else if (m_eMode == eLiveCamMode.Top)
        {
        }
                

        // Runs every frame whatever the mode, so a camera switch can happen in any mode.
        ProcessMountingCams(m_eMode);
    }

    // 카메라 마운팅 중인지 아닌지.
    protected void ProcessMountingCams(eLiveCamMode eMode)
    {
        if (m_tweenCam == null)
            return;

        bool isSelected = false;
               
        // Before kickoff or at half time, Dynamic1 plays the intro tween; any other mode stops
        // mounting.
        if (ILSLiveState.IsValidCurPlayMode(ePlayState.BeforeKickOff, true) ||
            ILSLiveState.IsValidCurPlayMode(ePlayState.HalfTime, true))
        {
            if( eMode == eLiveCamMode.Dynamic1 )
            {
                m_tweenCam.StartSelected(eTweenCameraworks.Intro);
                isSelected = true;    
            }            
            else
            {
                StopMountingCams();
            }
        }
        else if (ILSLiveState.IsValidCurPlayMode(ePlayState.Celemony, true))
        {
            // 골 내준 애 한테 들어가면
            if (ILSLiveState.m_State.iCelemonyType == 0)
            {                
                // Resolves the main player through allPlayerIndex into the model list, fires that
                // player's celebration trigger and switches to his front camera. This repeats
                // every frame while celebration type 0 lasts.
                lastPlayer = ILSLiveState.m_State.mainPlayerIndex;
                int player_index = ILSSingleton<ILSLiveManager>.inst.m_cLiveInfo.allPlayerIndex[lastPlayer];
                ILSLivePlayer player = ILSSingleton<ILSLiveManager>.inst.m_cLiveInfo.allPlayerModel[player_index];                
                
                player.mecanim.m_kAnimator.SetTrigger("Trigger_Celemony");                
                m_curCamera = player.m_camFornt;
                player.m_camFornt.gameObject.SetActive(true);
            }
        }
        else if (ILSLiveState.IsValidCurPlayMode(ePlayState.GoalKick, true))
        {
            if( eMode == eLiveCamMode.Dynamic1 )
            {
                // The goal-kick side comes from the anchor's x sign: a positive x plays
                // Home_GoalKick, otherwise Away_GoalKick.
                if (m_trmCamPos.position.x > 0f)
                {
                    m_tweenCam.StartSelected(eTweenCameraworks.Home_GoalKick);
                }
                else
                {
                    m_tweenCam.StartSelected(eTweenCameraworks.Away_GoalKick);
                }
                isSelected = true;
            }            
        }
        else if (ILSLiveState.IsValidCurPlayMode(ePlayState.GameOver, true) && ILSLiveState.m_State.iMin > 5)
        {
            m_tweenCam.StartSelected(eTweenCameraworks.Around);
            isSelected = true;
        }
        else if (ILSLiveManager.m_bEnableMatch == false)
        {
            m_tweenCam.StartSelected(eTweenCameraworks.Init);
            isSelected = true;
        }
        else
        {
            StopMountingCams();
        }

        // Any tween selection makes the tween actor's Camera current.
        if (isSelected)
        {
            m_curCamera = m_tweenCam.actor.gameObject.GetComponent<Camera>();
        }
    }

     /// <summary>
     /// lastPlayer of -1 means no player camera is mounted. Otherwise both that player's front and
     /// back cameras are turned off before the reset.
     /// </summary>
     public void StopMountingCams()
    {        
        if (lastPlayer != -1)
        {
            int player_index = ILSSingleton<ILSLiveManager>.inst.m_cLiveInfo.allPlayerIndex[lastPlayer];
            ILSLivePlayer player = ILSSingleton<ILSLiveManager>.inst.m_cLiveInfo.allPlayerModel[player_index];
            player.m_camFornt.gameObject.SetActive(false);
            player.m_camBack.gameObject.SetActive(false);

            lastPlayer = -1;
        }
        InitCamera();    
    }

    /// <summary>
    /// Clamps the unsigned angle from Vector3.Angle (0 to 180) into 50..130: 20 becomes 50 and 150
    /// becomes 130.
    /// </summary>
    public float ContAngle(Vector3 fwd, Vector3 targetDir, float fDelta)
    {
        float angle = Vector3.Angle(fwd, targetDir);

        if (angle<50)//투시도 카메라 각도 변경에 따른 사이드.코너킥 각도 조정.
        {
            angle = 50;
        }
        else if (angle>130)
        {
            angle = 130;
        }

       

        return angle;
    }

    /// <summary>
    /// Returns the sign of the cross product's component along up: 1 or -1 for the two sides, or 0
    /// when fwd and targetDir are parallel or their cross is perpendicular to up.
    /// </summary>
    int AngleDir(Vector3 fwd, Vector3 targetDir, Vector3 up)
    {
        Vector3 right = Vector3.Cross(fwd, targetDir);
        float dir = Vector3.Dot(right, up);

        Debug.Log(string.Format("Angle {0}", dir));

        if (dir > 0.0f)
        {
            return 1;
        }
        else if (dir < 0.0f)
        {
            return -1;
        }
        else
        {
            return 0;
        }
    }
}
