/*
 * Plays legacy Animation clips for one player by choosing a single clip each frame from the eased
 * speed and move type and cross-fading to it. InitialAnimation must run first. It stores the IDLE
 * clip and appends every clip whose name starts with MOVE in the component's enumeration order.
 * UpdateAnimation indexes that list with eAnimKindMove values, so the clip order must match the
 * enum, and the list must hold at least 11 clips. OnCommonUpdate handles half time and match end
 * and eases the speed before the clip is chosen.
 */
using UnityEngine;
using System.Collections.Generic;

public class ILSLiveAnimation : MonoBehaviour
{        
    protected Animation m_animComponent;

    protected ILSLivePlayer m_kPlayer;



    /// <summary>
    /// Every IDLE and MOVE clip is put on the Idle layer, 0.
    /// </summary>
    enum eAnimLayer
    {
        Idle = 0, Move, Kick, Num
    };
    /// <summary>
    /// These values are used as indices into mMove; DribbleFast is 10, so that list needs eleven
    /// clips.
    /// </summary>
    enum eAnimKindMove
    {
        WalkFront = 0, WalkBack, WalkSide,
        RunSlow, RunNormal, RunFast,
        RunBack, RunSide, DribbleSlow,
        DribbleNormal, DribbleFast
    };
    enum eAnimKindKick
    {
        InstepKick = 0, ToeKick, OutSidePass,
        InSideKick, InSidePass, EMPTY, 
        Intercept, InfrontKick
    };
    enum eAnimKindGK
    {
        IdleBall = 0, IdleDanger, Kick, WalkBall
    }

    float mNextBreak = 0;
    int mLastIndex = 0;
    
    AnimationClip mIdle;
    List<AnimationClip> mMove = new List<AnimationClip>();

    /// <summary>
    /// The eased speed, direction and height carried between frames.
    /// </summary>
    protected float m_moveSpeed = 0;
    protected float m_moveDir = 0;
    protected float m_height = 0;

    /// <summary>
    /// Starts the IDLE clip as soon as it is found. MOVE clips are appended in enumeration order,
    /// and the list is never cleared, so a second call appends them again.
    /// </summary>
    public void InitialAnimation(Animation anim, ILSLivePlayer kPlayer)
    {
        m_animComponent = anim;
        m_kPlayer = kPlayer;

        foreach (AnimationState state in m_animComponent)
        {
            if (state.clip.name == "IDLE")
            {
                state.layer = (int)eAnimLayer.Idle;
                mIdle = state.clip;

                m_animComponent.Play(mIdle.name);
            }
            else if (state.clip.name.StartsWith("MOVE"))
            {
                state.layer = (int)eAnimLayer.Idle;
                mMove.Add(state.clip);
            }
        }
    }

    protected void OnCommonUpdate(sPlayerData data)
    {
        // 첨에 대충 스킵.
        if (ILSLiveState.m_bHalfTime || ILSLiveState.m_bEndMatch)
        {
            if (ILSLiveState.m_bEndMatch)
            {
                data.kVal = new Vector3(0f, 0f, 0f);
            }
            data.eAnimMove = eAnimMoveType.IDLE;
            data.eAnimState = eAnimStateType.NOTTING;
        }        

        // The same asymmetric easing as the Mecanim controller: rising at deltaTime*5 and falling
        // at deltaTime*7.
        m_moveSpeed = Mathf.Lerp(m_moveSpeed, data.kVal.magnitude, m_moveSpeed <= data.kVal.magnitude ? Time.deltaTime * 5f : Time.deltaTime * 7f);
    }

    public void UpdateAnimation(sPlayerData data)
    {
        OnCommonUpdate(data);

        // Every path that doesn't pick a move clip, including all non-NOTTING states, cross-fades
        // to idle.
        AnimationClip nextAnim = mIdle;

        switch (data.eAnimState)
        {
            case eAnimStateType.NOTTING:
                // Below an eased speed of 0.1 the player stays on the idle clip whatever the move
                // type.
                if (m_moveSpeed > 0.1f)
                {
                    switch (data.eAnimMove)
                    {
                        case eAnimMoveType.IDLE:
                        case eAnimMoveType.IDLE_DEFENCE:
                        case eAnimMoveType.GK_IDLE:
                            // Speed bands: up to 1.1 walks, up to 2.5 is a slow run, up to 4.36 a
                            // normal run, and anything above is a fast run. For example, speed 3
                            // picks RunNormal.
                            if (m_moveSpeed <= 1.1f)
                            {
                                nextAnim = mMove[(int)eAnimKindMove.WalkFront];
                            }
                            else if (m_moveSpeed <= 2.5f)
                            {
                                nextAnim = mMove[(int)eAnimKindMove.RunSlow];
                            }
                            else if (m_moveSpeed <= 4.36)
                            {
                                nextAnim = mMove[(int)eAnimKindMove.RunNormal];
                            }
                            else
                            {
                                nextAnim = mMove[(int)eAnimKindMove.RunFast];
                            }
                            break;
                        // Sideways and backward moves only split into a walk up to 1.1 and a run
                        // above it.
                        case eAnimMoveType.MOVE_SIDE:
                            if (m_moveSpeed <= 1.1f)
                            {
                                nextAnim = mMove[(int)eAnimKindMove.WalkSide];
                            }
                            else
                            {
                                nextAnim = mMove[(int)eAnimKindMove.RunSide];
                            }
                            break;
                        case eAnimMoveType.MOVE_BACK:
                            if (m_moveSpeed <= 1.1f)
                            {
                                nextAnim = mMove[(int)eAnimKindMove.WalkBack];
                            }
                            else
                            {
                                nextAnim = mMove[(int)eAnimKindMove.RunBack];
                            }
                            break;
                        // Dribbling walks up to 1.1, then picks the slow dribble up to 3.9, the
                        // normal dribble up to 5 and the fast dribble above that.
                        case eAnimMoveType.MOVE_DRIBBLE:
                            if (m_moveSpeed <= 1.1f)
                            {
                                nextAnim = mMove[(int)eAnimKindMove.WalkFront];
                            }
                            else if (m_moveSpeed <= 3.9f)
                            {
                                nextAnim = mMove[(int)eAnimKindMove.DribbleSlow];
                            }
                            else if (m_moveSpeed <= 5f)
                            {
                                nextAnim = mMove[(int)eAnimKindMove.DribbleNormal];
                            }
                            else
                            {
                                nextAnim = mMove[(int)eAnimKindMove.DribbleFast];
                            }
                            break;
                        case eAnimMoveType.GK_IDLE_DANGER:
                            break;
                        // Eases the goalkeeper's direction and height while the clip stays idle.
                        case eAnimMoveType.GK_IDLE_BALL:
                            m_moveDir = Mathf.Lerp(m_moveDir, data.fAnimMoveParam1, Time.deltaTime * 10f);
                            m_height = Mathf.Lerp(m_height, data.fAnimMoveParam2, Time.deltaTime * 10f);
                            break;

                    }

                }
                break;
            // Maps the kick enum to the same codes as the Mecanim controller, except that KICKOFF2
            // gives 2 here. Every branch, including default, assigns a code.
            case eAnimStateType.KICK:
                int kickType = (int)eAnimKindKick.InstepKick;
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
                        kickType = 2;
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
                // Goalkeeper overrides by play mode: ShortGoalKick gives 1000, GoalKick gives 1,
                // and both GK_Catch and GK_Catch_Long give 1100. LongGoalKick and GK_Catch_Short
                // keep the mapped code.
                if (m_kPlayer.m_ePosition == eILSPosition.GK)
                {
                    switch (ILSLiveState.m_eCurPlayMode)
                    {
                        case ePlayState.ShortGoalKick:
                            kickType = 1000;
                            break;
                        case ePlayState.GoalKick:
                            kickType = 1;
                            break;
                        case ePlayState.LongGoalKick:                            
                            break;
                        case ePlayState.GK_Catch_Short:                            
                            break;
                        case ePlayState.GK_Catch:
                            kickType = 1100;
                            break;
                        case ePlayState.GK_Catch_Long:
                            kickType = 1100;
                            break;
                    }
                }
                int kickFootType = (int)data.fAnimStateParam2;
                break;
            case eAnimStateType.TRAPPING:
                break;
            case eAnimStateType.THROW:
                break;
            case eAnimStateType.HEADING:
            case eAnimStateType.TACKLE:                
            case eAnimStateType.GK_PUNCH:            
            case eAnimStateType.GK_CATCH:            
            case eAnimStateType.GK_TACKLE:                
                break;
            case eAnimStateType.GK_GOAL:
                break;
        }

        // Called every frame with the chosen clip, whether or not it changed.
        m_animComponent.CrossFade(nextAnim.name);
    }
}
