/*
 * Central sound player, reached through the static instance set in Awake. The static Music and Sfx
 * flags gate all playback. Each sound effect instantiates a soundObjectScript prefab that plays
 * one clip, and playSound3DbyID maps the ID constants to a single clip or to a random pick from a
 * clip array. initTransition starts the transition music; endTransition and Update then fade it
 * over two seconds of real frame time.
 */
using UnityEngine;

public class soundHandlerScript : MonoBehaviour {

    public const int DEPLOY_WEAPON = 0;
    public const int DAMAGE = 1;
    public const int DEAD = 2;
    public const int METAL = 3;
    public const int RIC = 4;
    public const int SWOOSH = 5;
    public const int ENEMY_FIRE = 6;
    public const int NUT_SHOT = 7;
    public AudioSource transitionMusic;
    public AudioSource ambienceSound;


    // Use this for initialization
    void Start()
    {
        // With music off, the transition track is stopped and muted, so a later Play call stays
        // silent.
        if (Music)
            transitionMusic.volume = 1;
        else
        {
            transitionMusic.Stop();
            transitionMusic.volume = 0;
        }

        if (!Sfx)
            ambienceSound.Stop();
        else
        {
            transitionMusic.Play();
            ambienceSound.Play();
        }


    }

    /// <summary>
    /// A negative value means no fade is running; endTransition sets it to 2 seconds and Update
    /// counts it down.
    /// </summary>
    private float transitionTimer = -1;

    public void initTransition()
    {
        if (Music)
        {
            // Does nothing while a fade is running, so a new record during the fade does not
            // restart the music.
            if (transitionTimer < 0)
            {
                transitionMusic.volume = 1;
                if (!transitionMusic.isPlaying)
                    transitionMusic.Play();
            }
        }
        else
            transitionMusic.Stop();
    }

    public void endTransition()
    {
        if (Music)
        {
            if (transitionTimer < 0)
                transitionTimer = 2;
        }

    }

    public static soundHandlerScript instance;

    public void playSound3DbyID(Vector3 loc, int id)
    {
        if (Sfx)
        {
            AudioClip soundToPlay;

            switch (id)
            {
                case DEPLOY_WEAPON:
                // Unknown IDs fall through to the deploy sound.
                default:
                    soundToPlay = deployWeapon;
                    break;
                case DAMAGE:
                    // Integer Random.Range excludes the upper bound, so any array index can be
                    // picked; an empty array makes the lookup throw.
                    soundToPlay = damage[Random.Range(0, damage.Length)];
                    break;
                case DEAD:
                    soundToPlay = dead[Random.Range(0, dead.Length)];
                    break;
                case METAL:
                    soundToPlay = metal[Random.Range(0, metal.Length)];
                    break;
                case RIC:
                    soundToPlay = rics[Random.Range(0, rics.Length)];
                    break;
                case SWOOSH:
                    soundToPlay = swoosh;
                    break;
                case ENEMY_FIRE:
                    soundToPlay = enemyFire;
                    break;
                case NUT_SHOT:
                    soundToPlay = nutShot;
                    break;			
            }
            playSound3D(loc, soundToPlay);
        }
    }

    public static bool Music = true;
    public static bool Sfx = true;

    public soundObjectScript soundObject;
    public AudioClip deployWeapon;
    public AudioClip swoosh;
    public AudioClip enemyFire;
    public AudioClip[] damage;			
    public AudioClip[] dead;
    public AudioClip[] metal;
    public AudioClip[] rics;
    public AudioClip buySound;
    public AudioClip spendSound;
    public AudioClip beep;
    public AudioClip nutShot;

    // Update is called once per frame
    void Update()
    {
        if (transitionTimer > 0)
        {
            transitionTimer -= Time.deltaTime;

            if (transitionTimer <= 0)
            {
                transitionMusic.Stop();
            }
            else
            {
                // Volume falls linearly; e.g. 1.5 seconds left gives a volume of 0.75.
                transitionMusic.volume = transitionTimer / 2;
            }
        }
    }

    void Awake()
    {
        instance = this;
    }

    public void playSound3D(Vector3 loc, AudioClip audio)
    {
        if (Sfx)
        {
            // Each call creates its own sound object, and soundObjectScript destroys it after the
            // clip's length.
            soundObjectScript newSound = (soundObjectScript)Instantiate(soundObject, loc, Quaternion.identity);
            newSound.init(audio);
        }
    }

    public void playSound2D(AudioClip audio)
    {
        if (Sfx)
        {
            // No position is given, so the copy uses the prefab's own transform.
            soundObjectScript newSound = (soundObjectScript)Instantiate(soundObject);
            newSound.init(audio);
        }
    }


}
