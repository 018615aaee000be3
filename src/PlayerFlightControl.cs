/*
 * Moves the craft each frame and settles its collisions: Update shifts x and y by the joystick
 * axes times turnspeed within gameplayScript's plane bounds and moves z by speed, and
 * OnTriggerEnter scores a Point or ends the run on a Hurdle.
 */
using ControlFreak2;
using UnityEngine;

/// <summary>
/// Flies spaceCraftObject while enabled: forward by speed (negative, since forward is -z) and
/// sideways and up by the joystick, inside gameplayScript's planeBoundaryValue_* fields.
/// </summary>
public class PlayerFlightControl : MonoBehaviour
{
    public static PlayerFlightControl instance;
    public GameObject spaceShip;
    public float speed;
    public float turnspeed;

    private void Awake()
    {
        instance = this;
    }

    void Update()
    {
        var game = gameplayScript.instance;
        var position = transform.position;
        // With axis 1, turnspeed 20 and a 1/60 s frame, x moves about 0.33 and is then clamped, to
        // -15..15 with Scene's values.
        position.x = Mathf.Clamp(position.x + CF2Input.GetAxis("Horizontal") * turnspeed * Time.deltaTime, game.planeBoundaryValue_negativeX, game.planeBoundaryValue_positiveX);
        position.y = Mathf.Clamp(position.y + CF2Input.GetAxis("Vertical") * turnspeed * Time.deltaTime, game.planeBoundaryValue_negativeY, game.planeBoundaryValue_positiveY);
        position.z += speed * Time.deltaTime;
        transform.position = position;
    }

    void OnTriggerEnter(Collider other)
    {
        var game = gameplayScript.instance;
        if (other.tag == "Point")
        {
            // The points label must hold a whole number, or int.Parse throws.
            game.pointsText.text = (int.Parse(game.pointsText.text) + 1).ToString();
            other.gameObject.SetActive(false);
        }
        else if (other.tag == "Hurdle")
        {
            game.collidingHurdle = other.gameObject;
            other.gameObject.SetActive(false);
            game.explosionParticles.Play();
            game.isGameOn = false;
            game.gameTriesCount++;
            game.rateUsTriesCount++;
            game.isGameOver = true;
            speed = 0;
        }
    }
}
