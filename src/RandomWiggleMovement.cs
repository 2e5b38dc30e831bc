/*
 * Makes a sprite wiggle: every updateRate seconds Update draws a new random value, and each frame
 * position and scale ease toward targets built from it and the scale recorded in Start, which runs
 * before the first Update.
 */
using UnityEngine;

public class RandomWiggleMovement : MonoBehaviour {
    private Vector2 originalPos;
    private Vector2 originalScale;

    private SpriteRenderer spriteRenderer;

    private float current;
    private float rand;

    public float scaleStrength = 0.5f;
    public float scaleSpeed = 5f;

    public float movementDistance = 0.5f;
    public float movementSpeed = 7f;
    
    private float updateRate = 0.1f;

    private void Awake() {
        spriteRenderer = GetComponent<SpriteRenderer>();
    }

    // Use this for initialization
    private void Start () {
        originalPos = transform.localPosition;
        originalScale = transform.localScale;
	}

    public void SetColor(Color color) {
        spriteRenderer.color = color;
    }

    private void RandomScale(float rand) {
        // Target is originalScale times (1 + rand * scaleStrength); with scale 1, rand 0.1 and
        // strength 0.5 it is 1.05.
        transform.localScale = Vector3.Lerp(transform.localScale, 
                               new Vector3(
                                   originalScale.x + rand * scaleStrength * originalScale.x, 
                                   originalScale.y + rand * scaleStrength * originalScale.y
                               ), Time.deltaTime * scaleSpeed);
    }

    private void RandomMovement(float rand) {
        // Target is measured from the local origin; rand 0.1, distance 0.5 and scale 2 give 0.1
        // per axis.
        transform.localPosition = Vector3.Lerp(transform.localPosition, new Vector3(rand * movementDistance * originalScale.x, rand * movementDistance * originalScale.y, 0), Time.deltaTime * movementSpeed);
    }

    // Update is called once per frame
    private void Update () {
        // rand stays fixed between draws, so both lerps chase one target for about updateRate
        // seconds.
        if (current < updateRate) {
            current += Time.deltaTime;
        } else {
            rand = Random.Range(-.1f, .1f);
            current = 0;
        }

        RandomMovement(rand);
        RandomScale(rand);
    }
}
