/*
 * Holds one quest cell's cost label, sprites for prize, chip, currencies, special and completed
 * states, and star objects.
 */
using UnityEngine;

public class pQuestCellReferences : MonoBehaviour
{
    public UILabel costLabel;
    public UISprite prizeImage;
    public UISprite chipImage;
    public UISprite greenTick;
    public UISprite goldBarImage;
    public UISprite coinImage;
    public UISprite buckImage;
    public UISprite Diamondimage;
    public UISprite SpecialImage;
    public UISprite CompeltedImage;
    public GameObject[] StarObjects;
    /// <summary>
    /// star1 through star8 are separate sprite arrays, each sized in the inspector.
    /// </summary>
    public UISprite[] star1;
    public UISprite[] star2;
    public UISprite[] star3;
    public UISprite[] star4;
    public UISprite[] star5;
    public UISprite[] star6;
    public UISprite[] star7;
    public UISprite[] star8;
}
