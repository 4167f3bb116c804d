/*
 * Drives one player's Mecanim Animator from the per-frame player data, and attaches the match ball
 * to the player or releases it. UpdateMecanim is the per-frame entry point. It shifts the current
 * animation state into the previous one and runs OnCommonUpdate for end-of-half handling, smoothed
 * speed, ball distance and idle variation. It then sets the parameters for the active state, such
 * as kick type, direction, height and the catch flag. Many floats are eased toward their targets
 * through stored previous values, so blends change gradually instead of jumping. The ball's
 * SetForcePosition is the shared link: catch and throw-ready events attach the ball to this
 * player, and release and end events pass null. InitMecanim must run before any update or IK pass,
 * because every method reads m_kAnimator and m_kPlayer.
 */
using UnityEngine;
public class ILSLiveAnimCtrl : MonoBehaviour
	{

    public Animator m_kAnimator;
    public ILSLivePlayer m_kPlayer;

    /// <summary>
    /// Distance from the player model to the simulated ball position, refreshed in OnCommonUpdate;
    /// the goalkeeper catch checks in UpdateMecanim compare it against 2.
    /// </summary>
    protected float m_fDistOfBall;

    /// <summary>
    /// These four hold last frame's eased animator values, so each Lerp moves a fraction of the way
    /// toward the new target instead of snapping to it.
    /// </summary>
    protected float m_PrevMoveType;
    protected float m_PrevDirMove;
    protected float m_PrevHeight;
    protected float m_PrevTense;

    /// <summary>
    /// Previous and current animation state; OnCommonUpdate releases the player's rotation on any
    /// frame where they differ.
    /// </summary>
    protected eAnimStateType m_ePreState;
    protected eAnimStateType m_eCurState;

    protected int lastPlayer = -1;

    /// <summary>
    /// Starts at 0.1 and is then eased each IK pass; NonSerialized keeps Unity from saving an
    /// inspector value for it.
    /// </summary>
    [System.NonSerialized] public float lookWeight = 0.1f;
    public float lookSmoother = 1.0f;

    /// <summary>
    /// Look-at IK toward the ball marker, skipped once the match has ended or while celebration is
    /// the valid play mode. The target weight is distance times 0.05, so a ball 10 units away aims
    /// for 0.5 and a ball 2 units away aims for 0.1. The weight moves toward that target at rate
    /// deltaTime times lookSmoother.
    /// </summary>
    private void OnAnimatorIK()
    {
        if (!ILSLiveState.m_bEndMatch && ILSLiveState.IsValidCurPlayMode(ePlayState.Celemony, true) == false)
        {
            GameObject lookAtObj = m_kPlayer.m_trmBallPos.gameObject;

            if (lookAtObj != null)
            {
                Vector3 fwd = m_kPlayer.m_kModel.transform.position - lookAtObj.transform.position;

                float fLook = fwd.magnitude * 0.05f;

                lookWeight = Mathf.Lerp(lookWeight, fLook, Time.deltaTime * lookSmoother);
                m_kAnimator.SetLookAtPosition(lookAtObj.transform.position);
                m_kAnimator.SetLookAtWeight(lookWeight);
            }
        }
    }

    /// <summary>
    /// Must be called before Unity runs updates or IK on this component, since no method checks
    /// these references for null.
    /// </summary>
    public void InitMecanim(Animator kAnim, ILSLivePlayer kPlayer)
    {
        m_kAnimator = kAnim;
        m_kPlayer = kPlayer;
    }
	
	protected void OnCommonUpdate(sPlayerData data)
	{
        // 前반 끝나거나 심판짜가 경기 끝낼때.
        if (ILSLiveState.m_bHalfTime || ILSLiveState.m_bEndMatch)
        {
            OnEventEnd();
        }

        // Speed eases toward the data velocity's magnitude, rising at rate deltaTime*5 and falling
        // at deltaTime*7, so the player slows down a little faster than he speeds up. At dt 0.02,
        // speed 2 and target 4, the new value is 2 + 2*0.1 = 2.2.
        float fSpeed = m_kAnimator.GetFloat("Speed");
        m_kAnimator.SetFloat("Speed", Mathf.Lerp(fSpeed, data.kVal.magnitude, fSpeed <= data.kVal.magnitude ? Time.deltaTime * 5f : Time.deltaTime * 7f));
        m_kAnimator.SetInteger("AnimStateType", (int)data.eAnimState);
        m_kAnimator.SetInteger("AnimMoveType", (int)data.eAnimMove);

        // Reads the ball's simulation data position, not its transform, so the distance stays the
        // raw simulated distance even while the ball is pinned to a hand.
        Vector3 kBallPos = ILSSingleton<ILSLiveManager>.inst.m_LiveRoot.m_Ball.m_pData.kPos;
        Vector3 kPlayerPos = m_kPlayer.m_kModel.position;

        m_fDistOfBall = Vector3.Distance(kPlayerPos, kBallPos);
        m_kAnimator.SetFloat("m_fDistOfBall", m_fDistOfBall);

        // UpdateMecanim shifts the state history before this runs. A state change therefore
        // releases rotation first, and HEADING or a goalkeeper event state can lock it again in
        // the same frame.
        if (m_ePreState != m_eCurState)
        {
            m_kPlayer.ReleaseRotation();
        }

        UpdateIdle();
	}

    /// <summary>
    /// Puts both integer state parameters back to 0.
    /// </summary>
    public void InitState()
    {
        m_kAnimator.SetInteger("AnimMoveType", 0);
        m_kAnimator.SetInteger("AnimStateType", 0);
    }

	/// <summary>
	/// The order matters: the state history must be shifted before OnCommonUpdate so its change
	/// check compares this frame's state with the last one. The catch release at the end must run
	/// after the switch so a catch set in this frame is seen.
	/// </summary>
	public void UpdateMecanim(sPlayerData data)
	{
        m_ePreState = m_eCurState;
        m_eCurState = data.eAnimState;

        OnCommonUpdate(data);

        switch (data.eAnimState)
		{
		case eAnimStateType.NOTTING:
                switch (data.eAnimMove )
                {
			        case eAnimMoveType.IDLE:
                    case eAnimMoveType.MOVE_SIDE:
                    case eAnimMoveType.MOVE_BACK:
                    case eAnimMoveType.MOVE_DRIBBLE:
                    case eAnimMoveType.GK_IDLE:

                        // Move_Type receives the move enum's integer value divided by 1000, eased
                        // at deltaTime*10, so a change of move type blends across several frames.
                        m_PrevMoveType = Mathf.Lerp(m_PrevMoveType, (int)data.eAnimMove / 1000f, Time.deltaTime * 10f);
                        m_kAnimator.SetFloat("Move_Type", m_PrevMoveType);

                        m_PrevDirMove = Mathf.Lerp(m_PrevDirMove, data.fAnimMoveParam1, Time.deltaTime * 10f);
                        m_kAnimator.SetFloat("DirMove", m_PrevDirMove);

                        // Tense targets 1 for either GK_Tense strategy and 0 for every other
                        // strategy.
                        float tense = (data.eAiStrategy == eAIStrategy.GK_Tense) ? 1 : 0;
                        tense = (data.eAiStrategy == eAIStrategy.GK_Tense_2) ? 1 : tense;

                        m_PrevTense = Mathf.Lerp(m_PrevTense, tense, Time.deltaTime * 10f);
                        m_kAnimator.SetFloat("Tense", m_PrevTense);
                        
                        // The dribble trigger fires only for the ball holder. The player index
                        // must equal iBallPlayer, the player must be within 0.5 of the data
                        // target, and his position must be MF or later in the eILSPosition order.
                        if (data.eAnimMove == eAnimMoveType.MOVE_DRIBBLE)
                        {
                            if (ILSLiveState.m_State.iBallPlayer == m_kPlayer.m_iIndex)
                            {
                                Vector3 kTargetPos = data.kTargetPos;
                                Vector3 kMyPos = m_kPlayer.m_kModel.position;
                                float fDistance = Vector3.Distance(kMyPos, kTargetPos);
                                if (fDistance < 0.5f && m_kPlayer.m_ePosition >= eILSPosition.MF)
                                {
                                    m_kAnimator.SetTrigger("DribbleTrigger");
                                }
                            }
                        }
                        else
                        {
                            // Clearing the trigger outside dribbling keeps a pending dribble
                            // trigger from firing later in another move.
                            m_kAnimator.ResetTrigger("DribbleTrigger");   
                        }

                        // During celebration the current speed chooses CelemonyType: below 0.1
                        // gives 0 and also clears the celebration trigger, below 2 gives 1, and
                        // anything faster gives 2. For example, speed 1.5 gives 1.
                        if (ILSLiveState.m_eCurPlayMode == ePlayState.Celemony)                        
                        {
                            float fSpeed = m_kAnimator.GetFloat("Speed");                            

                            if (fSpeed < 0.1f)
                            {
                                m_kAnimator.SetInteger("CelemonyType", 0);                                
                                m_kAnimator.ResetTrigger("Trigger_Celemony");
                            }
                            else if (fSpeed < 2f)
                            {
                                m_kAnimator.SetInteger("CelemonyType", 1);                                       
                            }
                            else
                            {
                                m_kAnimator.SetInteger("CelemonyType", 2);                                            
                            }
                        }
                        else
                        {
                            // The camera sets Trigger_Celemony each frame of a celebration;
                            // outside that mode it is cleared here so it cannot fire later.
                            m_kAnimator.ResetTrigger("Trigger_Celemony");
                        }

                        break;
                    // Goalkeeper ready stances ease direction and height. Within 2 units of the
                    // ball the catch flag is set and the ball is pinned to this player's hand.
                    case eAnimMoveType.GK_IDLE_DANGER:
                    case eAnimMoveType.GK_IDLE_BALL:

                        m_PrevDirMove = Mathf.Lerp(m_PrevDirMove, data.fAnimMoveParam1, Time.deltaTime * 10f);
                        m_kAnimator.SetFloat("DirMove", m_PrevDirMove);

                        m_PrevHeight = Mathf.Lerp(m_PrevHeight, data.fAnimMoveParam2, Time.deltaTime * 10f);
                        m_kAnimator.SetFloat("Height", m_PrevHeight);

                        if (m_fDistOfBall < 2f)
                        {
                            m_kAnimator.SetBool("IsCatchBall", true);
                            OnEventCatchBallStart();
                        }
                        break;
		        }
			break;
		case eAnimStateType.THROW:
                // Clears any pending end trigger so that a leftover end event cannot cut the throw
                // short.
                m_kAnimator.ResetTrigger("Trigger_EndEvent");
                m_kAnimator.SetFloat("IsThrowingStart", data.fAnimStateParam1);

                // 애니 타이밍 조정 애니메이션 속도 변경
                ILSLiveManager.SetDebugSpeed(1f);
                break;
            // Heading passes its direction to the animator and locks the player's rotation until a
            // later state change or end event releases it.
            case eAnimStateType.HEADING:
                m_kAnimator.SetFloat("DirEvent", data.fAnimStateParam1);
                m_kPlayer.LockRotation();
                break;
            case eAnimStateType.TACKLE:
                m_kAnimator.SetFloat("DirEvent", data.fAnimStateParam1);
                break;
            case eAnimStateType.TRAPPING:
                m_kAnimator.SetFloat("Height", data.fAnimStateParam1);
                m_kAnimator.SetFloat("Kick_FootType", data.fAnimStateParam2);
                break;
            case eAnimStateType.GK_PUNCH:
            case eAnimStateType.GK_TACKLE:
                m_kAnimator.SetFloat("DirEvent", data.fAnimStateParam1);
                m_kAnimator.SetFloat("Height", data.fAnimStateParam2);
                m_kPlayer.LockRotation();
                Debug.Log(string .Format("-----------------------eAnimState : {0}", data.eAnimState));
                break;
            // Catch states set direction and height, attach the ball when it is within 2 units,
            // and lock rotation.
            case eAnimStateType.GK_CATCH:
            case eAnimStateType.GK_CATCH_MOVE:
                m_kAnimator.SetFloat("DirEvent", data.fAnimStateParam1);
                m_kAnimator.SetFloat("Height", data.fAnimStateParam2);
                if (m_fDistOfBall < 2f)
                {
                    m_kAnimator.SetBool("IsCatchBall", true);
                    OnEventCatchBallStart();
                }
                m_kPlayer.LockRotation();
                Debug.Log(string.Format("-----------------------eAnimState : {0}", data.eAnimState));
                break;
            // Maps the kick enum, cast from the float parameter, to the animator's Kick_Type code.
            // Several kicks share a code: for example, OUTSIDEPASS02 gives 3 and INSIDEPASS01
            // gives 5. Set pieces and kickoffs get codes 200 to 202, and any unlisted kick gives
            // 1.
            case eAnimStateType.KICK:
                int kickType = 0;
                switch ((eAnimKick)data.fAnimStateParam1)
                {
                    case eAnimKick.INSTEPKICK01:
                        kickType = 1;
                        break;
                    case eAnimKick.INSTEPPASS01:
                        kickType = 1;
                        break;
                    case eAnimKick.TOEKICK01:
                        kickType = 2;
                        break;
                    case eAnimKick.OUTSIDEKICK01:
                        kickType = 3;
                        break;
                    case eAnimKick.OUTSIDEKICK02:
                        kickType = 3;
                        break;
                    case eAnimKick.OUTSIDEPASS01:
                        kickType = 3;
                        break;
                    case eAnimKick.OUTSIDEPASS02:
                        kickType = 3;
                        break;
                    case eAnimKick.INSIDEKICK01:
                        kickType = 4;
                        break;
                    case eAnimKick.INSIDEKICK02:
                        kickType = 4;
                        break;
                    case eAnimKick.INFRONTKICK01:
                        kickType = 8;
                        break;
                    case eAnimKick.INFRONTKICK02:
                        kickType = 8;
                        break;
                    case eAnimKick.INSIDEPASS01:
                        kickType = 5;
                        break;
                    case eAnimKick.INSIDEPASS02:
                        kickType = 5;
                        break;
                    case eAnimKick.INTERCEPT:
                        kickType = 7;
                        break;
                    case eAnimKick.KICKOFF1:
                        kickType = 201;
                        break;
                    case eAnimKick.KICKOFF2:
                        kickType = 5;
                        break;
                    case eAnimKick.SETPIECEKICK_FAST:
                        kickType = 202;
                        break;
                    case eAnimKick.SETPIECEKICK_NORMAL:
                        kickType = 201;
                        break;
                    case eAnimKick.SETPIECEKICK_SLOW:
                        kickType = 200;
                        break;
                    default:
                        kickType = 1;
                        break;
                }                
                // A goalkeeper's code is replaced by the play mode: ShortGoalKick gives 4,
                // GoalKick gives 2, LongGoalKick gives 1 and any of the three catch modes gives
                // 1000. Other modes keep the mapped code.
                if (m_kPlayer.m_ePosition == eILSPosition.GK)
                {
                    switch (ILSLiveState.m_eCurPlayMode)
                    {
                        case ePlayState.ShortGoalKick:
                            kickType = 4;
                            break;
                        case ePlayState.GoalKick:
                            kickType = 2;
                            break;
                        case ePlayState.LongGoalKick:
                            kickType = 1;
                            break;
                        case ePlayState.GK_Catch_Short:
                            kickType = 1000;
                            break;
                        case ePlayState.GK_Catch:
                            kickType = 1000;
                            break;
                        case ePlayState.GK_Catch_Long:
                            kickType = 1000;
                            break;
                    }
                }
                
                m_kAnimator.SetInteger("Kick_Type", kickType);
                m_kAnimator.SetFloat("Kick_FootType", data.fAnimStateParam2);                
                Debug.Log(string.Format("CurPlayMode : {0}, Kick_Type : {1}", ILSLiveState.m_eCurPlayMode, kickType));
			    break;
		}

        // The ball stays attached for as long as a goalkeeper catch mode is active or the state is
        // GK_CATCH. Once neither holds and the flag is still set, the ball is released and the
        // flag cleared.
        if ((ILSLiveState.m_eCurPlayMode != ePlayState.GK_Catch &&
            ILSLiveState.m_eCurPlayMode != ePlayState.GK_Catch_Short &&
            ILSLiveState.m_eCurPlayMode != ePlayState.GK_Catch_Long) && 
            m_kAnimator.GetBool("IsCatchBall") && 
            data.eAnimState != eAnimStateType.GK_CATCH)
        {
            OnEventCatchBallEnd();          
            m_kAnimator.SetBool("IsCatchBall", false);
        }		
	}

    /// <summary>
    /// Idle-variation state: the eased blend value, the chosen variant index, and the time at which
    /// a new variant is picked.
    /// </summary>
    float mLastIndex;
    int mCurIndex = 0;
    float mNextBreak = 0;
    /// <summary>
    /// When Time.time passes mNextBreak, a new variant 0 to 3 is drawn (the integer Random.Range
    /// excludes 4). The next pick is then scheduled after that variant's length; for example, index
    /// 1 waits 4.6 seconds.
    /// </summary>
    private void UpdateIdle()
    {
        float[] ANIMATION_LENGTH_ARR = new float[]
        {
            3.6f, 4.6f, 3.3f, 4.3f
        };

        if (mNextBreak < Time.time)
        {
            mCurIndex = Random.Range(0, 4);
            mNextBreak = Time.time + ANIMATION_LENGTH_ARR[mCurIndex];
        }

        // Easing the float toward the integer index lets the blend tree slide between variants,
        // passing through in-between values, instead of switching at once.
        mLastIndex = Mathf.Lerp(mLastIndex, mCurIndex, Time.deltaTime * 10f);
        m_kAnimator.SetFloat("Random", mLastIndex);
    }

    private void OnEventCatchBallStart()
    {
        ILSSingleton<ILSLiveManager>.inst.m_LiveRoot.m_Ball.SetForcePosition(m_kPlayer);
    }
    private void OnEventCatchBallEnd()
    {
        ILSSingleton<ILSLiveManager>.inst.m_LiveRoot.m_Ball.SetForcePosition(null);   
    }

    private void OnEventLockRotation()
    {

    }

    private void OnEventReleaseRotation()
    {

    }

    /// <summary>
    /// The ball is pinned to the hand here and released when the throw starts.
    /// </summary>
    private void OnEventThrowingReady()
    {
        ILSSingleton<ILSLiveManager>.inst.m_LiveRoot.m_Ball.SetForcePosition(m_kPlayer);
    }

    private void OnEventThrowingStart()
    {
        ILSSingleton<ILSLiveManager>.inst.m_LiveRoot.m_Ball.SetForcePosition(null);
    }

    private void OnEventThrowingEnd()
    {
        OnEventEnd();
    }

    private void OnEventKickStart(int param)
    {        
    }

    private void OnEventKickEnd(int param)
    {
        OnEventEnd();
    }

    private void OnEventHeading(int param)
    {
    }

    private void OnEventTackle()
    {
    }

    /// <summary>
    /// Resets the event floats, frees rotation and position, fires the end trigger, clears the
    /// celebration trigger and releases the ball, so a player leaves any event in a neutral state.
    /// </summary>
    private void OnEventEnd()
    {
        m_kAnimator.SetFloat("IsThrowingStart", 0);
        m_kAnimator.SetFloat("Tense", 0);
        m_kAnimator.SetFloat("DirEvent", 0);
        m_kPlayer.ReleaseRotation();
        m_kPlayer.ReleasePosition();

        
        m_kAnimator.SetTrigger("Trigger_EndEvent");        
        m_kAnimator.ResetTrigger("Trigger_Celemony");

        ILSSingleton<ILSLiveManager>.inst.m_LiveRoot.m_Ball.SetForcePosition(null);
    }
}
