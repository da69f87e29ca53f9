using UnityEngine;

// Este codigo sirve para mostrar una imagen en negro de 1 o 2 segundos
// en el inicio del Scene1, y en el ultimo checkpoint,
// para dar la impresion de que se reinicia el nivel.
public class SceneFader : MonoBehaviour
{
    // Variables para utilizar dos imagenes, una es el fader, el otro es el que no es visible.
    GameObject GoImages;
    
    // Variable para el fader en particular, la imagen en negro.
    UnityEngine.UI.Image Img_Fader;

    // Variables para conocer cuando ha terminado el scenario o checkpoint.
    bool SceneEnding;

    // Variables para conocer cuando ha comenzado el scenario
    bool SceneStarting = true;

    // Variable para colocar la velocidad del fader
    float FadeSpeed = 3f;

    /// <summary>
    /// The image on this object is the fader and starts fully black. Child 0 holds the obstacle and
    /// prize images, which stay hidden until the end fade.
    /// </summary>
    void Awake()
    {
        GoImages = transform.GetChild(0).gameObject;
        Img_Fader = GetComponent<UnityEngine.UI.Image>();
        GoImages.SetActive(false);

        Img_Fader.gameObject.SetActive(true);

        Img_Fader.color = Color.black;
    }

    void Update()
    {
        SceneStartEnd();
    }

    void SceneStartEnd()
    {
        if(SceneStarting)
        {
            //La funcion se llama cuando el nivel ha comenzado.
            SceneStart();
        }

        if(SceneEnding)
        {
            //La funcion se llama cuando el nivel esta terminando.
            SceneEnd();
        }
    }

    void SceneStart()
    {
        FadeToClear();

        if (Img_Fader.color.a <= .2f)
        {
            GoImages.SetActive(false);
        }

        // Lerp only approaches clear and never reaches it, so below 0.05 alpha the colour is
        // snapped to clear and the start fade stops; without this it would run every frame.
        if (Img_Fader.color.a <= .05f)
        {
            Img_Fader.color = Color.clear;
            Img_Fader.enabled = false;

            SceneStarting = false;
        }

        // Esta parte es para colocar las imagenes del obstaculo y premio

        if(Img_Fader.color.a <= .5f)
        {
            GoImages.SetActive(false);
        }
    }

    void SceneEnd()
    {
        // SceneStart disabled the image, so it must be enabled again or the fade to black would
        // not show.
        Img_Fader.enabled = true;

        FadeToBlack();

        if(Img_Fader.color.a >= .95f)
        {
            Img_Fader.color = Color.black;
        }

        // Esta parte es para activar las imagenes del obstaculo y el premio.
        if(Img_Fader.color.a >= .5f)
        {
            GoImages.SetActive(true);
        }
    }

    /// <summary>
    /// Each frame closes a fraction of the remaining gap. At 60 fps that fraction is 3 * 1/60 =
    /// 0.05, so alpha goes 1, 0.95, 0.9025 and reaches 0.05 after about 59 frames, near one second.
    /// </summary>
    void FadeToClear()
    {
        //Esta es la interpolación entre el color negro y el clear, con el objeto de dar una
        //impresion de transicion de imagenes
        Img_Fader.color = Color.Lerp(Img_Fader.color, Color.clear, FadeSpeed * Time.deltaTime);
    }

    void FadeToBlack()
    {
        //Esta es la interpolacion entre el color clear y el negro.
        Img_Fader.color = Color.Lerp(Img_Fader.color, Color.black, FadeSpeed * Time.deltaTime);
    }

    public void FncEndScene()
    {
        SceneEnding = true;
    }
}
