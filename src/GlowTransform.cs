/*
 * Makes a sprite shimmer: every updateRate seconds a new random offset between -0.1 and 0.1 is
 * drawn, and each frame the position and scale ease toward targets set by that offset.
 */
using System;
using UnityEngine;

public class GlowTransform : MonoBehaviour
{
    private Vector2 originalPos, originalScale;
    private float scaleStrength = .5f, scaleSpeed = 5, movementDistance = 0.5f, movementSpeed = 7, updateRate = .1f;
    SpriteRenderer spriteRenderer;
    float current;
    float rand;

    void Awake()
    {
        spriteRenderer = GetComponent<SpriteRenderer>();
    }

    void Start()
    {
        originalPos = transform.localPosition;
        // Scale targets are multiples of this starting scale.
        originalScale = transform.localScale;
    }

    public void SetColor(Color color)
    {
        spriteRenderer.color = color;
    }

    void RandomScale(float rand)
    {
        // Example: rand 0.1, strength 0.5 and original x of 2 give a target of 2.1; the Lerp
        // covers a deltaTime-sized fraction of the gap each frame.
        transform.localScale = Vector3.Lerp(transform.localScale, new Vector3(originalScale.x + rand * scaleStrength * originalScale.x, originalScale.y + rand * scaleStrength * originalScale.y), Time.deltaTime * scaleSpeed);
    }

    void RandomMovement(float rand)
    {
        // The target is measured from the parent's origin.
        transform.localPosition = Vector3.Lerp(transform.localPosition, new Vector3(rand * movementDistance * originalScale.x, rand * movementDistance * originalScale.y, 0), Time.deltaTime * movementSpeed);
    }

    void Update()
    {
        // Between draws rand keeps its value, so both eases keep heading for one target.
        if (current < updateRate)
        {
            current += Time.deltaTime;
        }
        else
        {
            rand = UnityEngine.Random.Range(-.1f, .1f);
            current = 0;
        }
        RandomMovement(rand);
        RandomScale(rand);
    }
}
