/*
 * Forwards gameplay events to UI animators as triggers. Each bool method fires the cached Show
 * hash on its own animator when true and Hide when false, while OnAddPoints fires JumpOut on the
 * points animator.
 */
using UnityEngine;

/// <summary>
/// This class manages animation states
/// </summary>
public class AnimationManager : SingletonBehaviour<AnimationManager>
{
    // Store targeted animator
    public Animator pauseAnim;
    public Animator breakAnim;
    public Animator gameOverAnim;
    public Animator winAnim;
    public Animator pointsAnim;

    // Store cached animation state
    private int uiShowHash = Animator.StringToHash("Show");
    /// <summary>
    /// Hashed once per instance so each SetTrigger call skips string hashing. The animator
    /// controllers must define triggers with exactly these names.
    /// </summary>
    private int uiHideHash = Animator.StringToHash("Hide");
    private int uiJumpOutHash = Animator.StringToHash("JumpOut");

    public void OnAddPoints()
    {
        pointsAnim.SetTrigger(uiJumpOutHash);
    }

    public void OnPause(bool state)
    {
        if (state) pauseAnim.SetTrigger(uiShowHash);
        else pauseAnim.SetTrigger(uiHideHash);
    }
    public void OnWin(bool state)
    {
        if (state) winAnim.SetTrigger(uiShowHash);
        else winAnim.SetTrigger(uiHideHash);
    }
    public void OnGameOver(bool state)
    {
        if (state) gameOverAnim.SetTrigger(uiShowHash);
        else gameOverAnim.SetTrigger(uiHideHash);
    }
    public void OnBreak(bool state)
    {
        if (state) breakAnim.SetTrigger(uiShowHash);
        else breakAnim.SetTrigger(uiHideHash);
    }
}
