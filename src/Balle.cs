/*
 * Moves and animates the tennis ball each frame. Update advances positionrelative along a
 * normalized direction, places the ball from registre.Center and registre.scale, and fakes height
 * by swinging scale between rajoutmin and rajoutmax. The hit, bounce and serve fields are read and
 * written by ManagementBalle, which decides what each contact means; Balle itself only counts down
 * the tempsrebond and tempstouche cooldowns. Load must run before Update or Draw, because both
 * read texture and the textures list that Load fills.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


namespace Tennis_Pro
{
    public class Balle : SpriteClass
    {

        public Registre registre;

        

        public string imagepath;
        
        public Texture2D texture;

        public Vector2 Center;

        public bool view = true;

        public bool animation = true;

        public bool perimetre = false;

        public bool toucheraquette = false;

        public bool touchejoueur = false;

        public bool modifyhaut = false;
        public bool modifybas = false;

        public bool animationunefois = false;

        public int timer = 0;

        public int timerdeplacement = 0;

        public int indicetextures = 0;

        /// <summary>
        /// Frames left before another ground contact may be counted; ManagementBalle sets 14 after
        /// a bounce and this class counts it down.
        /// </summary>
        public int tempsrebond = 0;

        /// <summary>
        /// Frames left before another racket or player contact may register; ManagementBalle sets 7
        /// on each hit.
        /// </summary>
        public int tempstouche = 0;

        public int periodicity = 4;

        public int victoire = 1;

        public int service = 1;

        public int naturetouche = 1;


        public int positionrebondx = -1;

        public int positionrebond = 1;
        /// <summary>
        /// Side of the last hitter: ManagementBalle writes 1 for a racket hit and 0 for a player
        /// hit, and it starts at -1.
        /// </summary>
        public int positiontouche = -1;

        public int rebondtouche = 2;
        public int positionservice = 0;
        /// <summary>
        /// Hits since the point began; ManagementBalle treats exactly one as a serve in flight and
        /// more than two as forcing rebond to 2.
        /// </summary>
        public int perimetretouche = 0;
        public int rebond = 0;
        public int rebondservice = 0;

        public float scale = 0.74f;

        public float scalemodele = 0.64f;

        public float rajoutscale = 0;

        public float rajoutmin = 0.37f;

        public float rajoutmax = 0.79f;

        public Rectangle HitBounds
        {
            get
            {

                return new Rectangle
                (
                    (int)(this.Center.X - this.texture.Width / 2 * this.scale),
                    (int)(this.Center.Y - this.texture.Height / 2 * this.scale),
                    (int)(this.texture.Width * this.scale),
                    (int)(this.texture.Height * this.scale)
                );
            }
        }

        public Vector2 positionrelative;

        public Vector2 positionpremiere;

        public Vector2 imagemany = new Vector2();

        public float BounceMagnitude = 1; 

        public Vector2 directiondeplacement = new Vector2(0f, 0f);

        public float deplacement = 0;

        public Vector2 cadre = new Vector2(1, 1);

        public List<Vector2> listposition = new List<Vector2>();

        public List<Texture2D> textures = new List<Texture2D>();
        public List<Texture2D> texturesgauche = new List<Texture2D>();

        public SpriteEffects visuel = new SpriteEffects();
       
        /// <summary>
        /// Constructors
        /// </summary>
        public Balle(Registre registrev, string imagepathv)
        {
            registre = registrev;
            imagepath = imagepathv;
            
            // positionpremiere is still zero here, so the ball starts at registre.Center; callers
            // set positionpremiere afterwards and the next Update places the ball with it.
            Center = registre.Center + positionpremiere;
            
        }
        
        /// <summary>
        /// Loads the ball textures
        /// </summary>
        public void Load()
        {
            loadtextures();
            // Both fields now refer to the same list, so the animation plays the frames loaded
            // into texturesgauche.
            textures = texturesgauche;
            
            texture = textures[0];

            
        }

        public void Update(GameTime gameTime, Rectangle bounds)
        {

            timer += 1;
            timerdeplacement += 1;
            if (tempsrebond > 0)
            {
                tempsrebond--;
            }
            if (tempstouche > 0)
            {
                tempstouche--;
            }
            // Movement needs both a direction and a nonzero speed; the direction is renormalized
            // here because callers may assign it at any length.
            if (!(directiondeplacement.Length() == 0) && !(deplacement == 0))
            {

                directiondeplacement.Normalize();
                positionrelative += deplacement * directiondeplacement;
            }
            // positionrelative is scaled by registre.scale while positionpremiere is not;
            // gestionperimetre inverts this formula when it clamps the ball.
            Center = registre.Center + positionrelative*registre.scale + positionpremiere;
            // Newest center first, with at most 31 entries kept.
            listposition.Insert(0, this.Center);
            if (listposition.Count() > 31)
            {
                listposition.RemoveAt(31);
            }
            
            // The += inside Clamp updates scale first and the clamped result then overwrites it,
            // keeping scale within rajoutmin-0.1 to rajoutmax+0.1, which is 0.27 to 0.89 by
            // default.
            this.scale = MathHelper.Clamp(this.scale += this.rajoutscale, rajoutmin-0.1f, rajoutmax+0.1f);
            // Past either limit the rate is reset from the speed, so scale swings between the
            // limits like a flight arc: at deplacement 12 it grows 0.0204 per frame, shrinks
            // 0.0228 before any bounce and 0.0288 once rebond is at least 1. At speed 0 the reset
            // rate is 0 and scale stops at that limit.
            if (this.scale < rajoutmin)
            {
                rajoutscale = 0.0017f * deplacement;
            }
            if (this.scale > rajoutmax)
            {
                if (rebond < 1)
                {
                    rajoutscale = -0.0019f * deplacement;
                }
                else
                {
                    rajoutscale = -0.0002f * ((deplacement) * (deplacement));
                }
            }
                    if (perimetre == true)
                    {
                        gestionperimetre(bounds);
                    }
                    // timer is reset to 1 rather than 0, so after the first frame change the
                    // texture advances every periodicity-1 updates, every 3 with the default 4;
                    // with animationunefois set, the animation stops once the index wraps back to
                    // 0.
                    if ((this.animation && (this.timer % this.periodicity) == 0))
                    {
                texture = textures.ElementAt(indicetextures);
                indicetextures = (indicetextures + 1) % textures.Count;
                        this.timer = 1;
                        if ((this.indicetextures == 0) && this.animationunefois)
                        {
                            this.animation = false;
                        }
                    }
                }

        public override void Draw(SpriteBatch spriteBatch)
        {
            if (view)
            {
                spriteBatch.Draw(texture, this.Center, null, Color.White, 0f, new Vector2(texture.Width / 2, texture.Height / 2), this.scale, visuel,0);
            }
        }


        public void loadtextures()
        {
            for (int n = 0; n < 20; n++)
            {
                this.texturesgauche.Add(registre.Content.Load<Texture2D>("images/balle/r1/Tennis_Ball_obj00" + n));
            }

        }


        /// <summary>
        /// Keeps the ball inside bounds shrunk by half the hit box on each side. A crossing snaps
        /// Center to the limit, rewrites positionrelative by inverting the Update formula so the
        /// next Update keeps that spot, and flips that direction component scaled by
        /// BounceMagnitude. Example: with bounds.Left 0 and a hit box 20 wide, Center.X 4 becomes
        /// 10.
        /// </summary>
        public void gestionperimetre(Rectangle bounds)
        {

            if (this.Center.X < (bounds.Left + (this.HitBounds.Width / 2)))
            {
                this.Center.X = (bounds.Left + (this.HitBounds.Width / 2));
                this.positionrelative.X = (this.Center.X - (registre.Center.X + this.positionpremiere.X)) / registre.scale;
                this.directiondeplacement.X *= -this.BounceMagnitude;
            }
            if (this.Center.X > (bounds.Right - (this.HitBounds.Width / 2)))
            {
                this.Center.X = (bounds.Right - (this.HitBounds.Width / 2));
                this.positionrelative.X = (this.Center.X - (registre.Center.X + this.positionpremiere.X)) / registre.scale;
                this.directiondeplacement.X *= -this.BounceMagnitude;
            }
            if (this.Center.Y < (bounds.Top + (this.HitBounds.Height / 2)))
            {
                this.Center.Y = (bounds.Top + (this.HitBounds.Height / 2));
                this.positionrelative.Y = (this.Center.Y - (registre.Center.Y + this.positionpremiere.Y)) / registre.scale;
                this.directiondeplacement.Y *= -this.BounceMagnitude;
            }
            if (this.Center.Y > (bounds.Bottom - (this.HitBounds.Height / 2)))
            {
                this.Center.Y = (bounds.Bottom - (this.HitBounds.Height / 2));
                this.positionrelative.Y = (this.Center.Y - (registre.Center.Y + this.positionpremiere.Y)) / registre.scale;
                this.directiondeplacement.Y *= -this.BounceMagnitude;
            }
        }
                
                public override Vector2 getcenter()
        {
            return this.Center;
        }
    }
}
