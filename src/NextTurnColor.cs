using UnityEngine;

/// <summary>
/// The next-turn button's blink while a player group is out of action points. The refresh that
/// starts it runs often, so a blink already running is left as it is.
/// </summary>
public class NextTurnColor : ColorFlash
{
    public void StartBlink()
    {
        if (!LeanTween.isTweening(gameObject))
        {
            StartFlashingColor();
        }
    }

    public void StopBlink()
    {
        StopFlashingColor();
    }
}
