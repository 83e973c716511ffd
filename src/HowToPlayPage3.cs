/*
 * Loops a three-step hint animation for a how-to-play page: a tap image slides to a point, then a
 * selection mark and an enlarged view are switched on in turn. Awake builds one paused sequence,
 * OnEnable resets the objects and restarts it, and the last step resets and restarts it again, so
 * it repeats while the page exists.
 */
using UnityEngine;
using DG.Tweening;

public class HowToPlayPage3 : HowToPlayPage
{
    public GameObject	m_TapImageObj;
    public GameObject	m_SelectImageObj;
    public GameObject	m_ScaleUpObj;

    Sequence sequence;

    void Awake()
    {
        sequence = DOTween.Sequence();

        // Waits 1 s, slides the tap image from the start point set by AnimationInitProc to (-16,
        // -275) over 1.5 s, then shows the selection mark.
        sequence.Append(m_TapImageObj.transform.DOLocalMove(new Vector3(-16f, -275f, 0f), 1.5f).SetDelay(1.0f).OnComplete(() =>
        {
            m_SelectImageObj.SetActive(true);
        }));

        // Targets the position already reached, so this step is a 1.5 s hold before the enlarged
        // view appears.
        sequence.Append(m_TapImageObj.transform.DOLocalMove(new Vector3(-16f, -275f, 0f), 1.5f).OnComplete(() =>
        {
            m_ScaleUpObj.SetActive(true);
        }));

        // Holds 2 s, then resets the objects and restarts the sequence from its own completion
        // callback, closing the loop.
        sequence.Append(m_TapImageObj.transform.DOLocalMove(new Vector3(-16f, -275f, 0f), 2f).OnComplete(() =>
        {
            AnimationInitProc();
            sequence.Restart();
        }));

        // Kept paused until OnEnable restarts it; Awake runs before OnEnable, so the sequence
        // already exists there.
        sequence.Pause();
    }

    protected override void OnEnable()
    {
        base.OnEnable();

        // Resetting before Restart makes every showing of the page begin with both marks hidden
        // and the tap image at (0, -70).
        AnimationInitProc();
        sequence.Restart();
    }

    // The sequence restarts itself forever, so it is killed with the page.
    void OnDestroy()
    {
        sequence.Kill();
    }

    private void AnimationInitProc()
    {
        m_TapImageObj.transform.localPosition = new Vector3(0f, -70.0f, 0f);

        m_SelectImageObj.SetActive(false);
        m_ScaleUpObj.SetActive(false);
    }
}
