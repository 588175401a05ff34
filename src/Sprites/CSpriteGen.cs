/*
 * Keeps sprites in drawing order, back to front. New sprites join at the front, and
 * moveSpriteToFront removes a sprite and appends it again.
 */
using System.Collections.Generic;

namespace RuntimeXNA.Sprites
{
    public class CSpriteGen
    {
        public List<CSprite> sprites = new List<CSprite>();     // Back to front

        public CSprite addSprite()
        {
            CSprite sprite = new CSprite();
            sprites.Add(sprite);
            return sprite;
        }
        public void moveSpriteToFront(CSprite sprite)
        {
            sprites.Remove(sprite);
            sprites.Add(sprite);
        }
    }
}
