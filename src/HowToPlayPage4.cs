/*
 * Loops a five-step hint animation in which a tap image selects one item, opens its enlarged view,
 * selects a second item and then drags back, after which the single item image is swapped for a
 * joined-item image. Awake builds the paused sequence, and both OnEnable and the final step call
 * AnimationInitProc before restarting, so each loop begins with the same objects hidden and the
 * tap image at its start point.
 */
using UnityEngine;
using DG.Tweening;

public class HowToPlayPage4 : HowToPlayPage
{
    public GameObject	m_TapImageObj;
    public GameObject	m_SelectImage1Obj;
    public GameObject	m_SelectImage2Obj;
    public GameObject	m_ScaleUpObj;
    public GameObject	m_ScaleUpItemImageObj;
    public GameObject	m_ScaleUpJoinItemImageObj;

    Sequence sequence;

    void Awake()
    {
        sequence = DOTween.Sequence();

        // After a 1 s delay the tap image slides from (0, -90) to the first item at (-90, -275),
        // then the first selection mark appears.
        sequence.Append(m_TapImageObj.transform.DOLocalMove(new Vector3(-90f, -275f, 0f), 1.5f).SetDelay(1.0f).OnComplete(() =>
        {
            m_SelectImage1Obj.SetActive(true);
        }));

        // Same target as the step before, so this works as a 1 s pause before the enlarged view
        // appears.
        sequence.Append(m_TapImageObj.transform.DOLocalMove(new Vector3(-90f, -275f, 0f), 1.0f).OnComplete(() =>
        {
            m_ScaleUpObj.SetActive(true);
        }));

        // Moves only along X, keeping y at -275, so after a 0.5 s delay the tap image slides right
        // to the second item.
        sequence.Append(m_TapImageObj.transform.DOLocalMoveX(-26.0f, 1.5f).SetDelay(0.5f).OnComplete(() =>
        {
            m_SelectImage2Obj.SetActive(true);
        }));

        // Returns to the start point (0, -90) set by AnimationInitProc, then hides the single item
        // image and shows the joined one.
        sequence.Append(m_TapImageObj.transform.DOLocalMove(new Vector3(0f, -90f, 0f), 1.5f).SetDelay(1.0f).OnComplete(() =>
        {
            m_ScaleUpItemImageObj.SetActive(false);
            m_ScaleUpJoinItemImageObj.SetActive(true);
        }));

        // A 2 s hold on the final picture, then reset and restart from inside the callback.
        sequence.Append(m_TapImageObj.transform.DOLocalMove(new Vector3(0f, -90f, 0f), 2f).OnComplete(() =>
        {
            AnimationInitProc();
            sequence.Restart();
        }));

        sequence.Pause();
    }

    protected override void OnEnable()
    {
        base.OnEnable();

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
        m_TapImageObj.transform.localPosition = new Vector3(0f, -90.0f, 0f);

        m_SelectImage1Obj.SetActive(false);
        m_SelectImage2Obj.SetActive(false);
        m_ScaleUpObj.SetActive(false);
        // Restores the item image hidden in step four; without it the next loop would show only
        // the joined image.
        m_ScaleUpItemImageObj.SetActive(true);
        m_ScaleUpJoinItemImageObj.SetActive(false);
    }
}
