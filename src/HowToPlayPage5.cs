/*
 * Adds nothing to HowToPlayPage, so this page runs only the base class's behaviour.
 */
using UnityEngine;
using DG.Tweening;

public class HowToPlayPage5 : HowToPlayPage
{
}
