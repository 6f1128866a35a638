// Replacement for the LeanTween tweening library: linear local moves on one axis, stepped by
// the host's frame loop. Not LeanTween's code.
using System;
using System.Collections.Generic;
using UnityEngine;

public class LTDescr
{
    internal GameObject target;
    internal int axis;
    internal float from, to, time, elapsed;
    internal Action onComplete;

    public LTDescr setOnComplete(Action onComplete)
    {
        this.onComplete = onComplete;
        return this;
    }
}

public static class LeanTween
{
    private static readonly List<LTDescr> running = new List<LTDescr>();

    public static LTDescr moveLocalX(GameObject gameObject, float to, float time)
    {
        return Move(gameObject, 0, to, time);
    }

    public static LTDescr moveLocalY(GameObject gameObject, float to, float time)
    {
        return Move(gameObject, 1, to, time);
    }

    /// <summary>
    /// One frame of the host's loop: moves every running tween on by the given seconds, and ends
    /// those whose time is up at their target, running their callback once.
    /// </summary>
    public static void Step(float seconds)
    {
        foreach (LTDescr tween in running.ToArray())
        {
            tween.elapsed += seconds;
            bool done = tween.elapsed >= tween.time;
            float value = done ? tween.to : tween.from + (tween.to - tween.from) * tween.elapsed / tween.time;
            Vector3 position = tween.target.transform.localPosition;
            if (tween.axis == 0)
            {
                position.x = value;
            }
            else
            {
                position.y = value;
            }
            tween.target.transform.localPosition = position;
            if (done)
            {
                running.Remove(tween);
                tween.onComplete?.Invoke();
            }
        }
    }

    private static LTDescr Move(GameObject gameObject, int axis, float to, float time)
    {
        Vector3 position = gameObject.transform.localPosition;
        LTDescr tween = new LTDescr { target = gameObject, axis = axis, from = axis == 0 ? position.x : position.y, to = to, time = time };
        running.Add(tween);
        return tween;
    }
}
