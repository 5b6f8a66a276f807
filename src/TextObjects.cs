/*
 * Groups UI text references, radio sprites, a passenger mood and a passenger image array; it is
 * Serializable, so Unity can edit it as one nested field.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class TextObjects
{
    public UnityEngine.UI.Text currency;
    public UnityEngine.UI.Text statusReward;
    public UnityEngine.UI.Text passengersText;

    public Sprite[] radioSprites;
    public PassengerMood currentMood;

    public PassegersArray passengersImage;

    public enum PassengerMood
    {
        happy,
        neutral,
        mad
    }

    /// <summary>
    /// As an auto-property, this value is not stored by Unity's serializer, unlike the public
    /// fields above.
    /// </summary>
    public int passengerNo
    {
        get;
        set;
    }
}
