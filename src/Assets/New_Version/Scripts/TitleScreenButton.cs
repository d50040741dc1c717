using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TitleScreenButton : MonoBehaviour
{
    public string SceneName;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Escape loads the same scene as the button.
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            SceneChange(); //who cares if they accidentally start game, still gotta play
        }
    }

    public void SceneChange()
    {
        SceneManager.LoadScene(SceneName);
    }

    public void Close()
    {
        // Has no effect in the editor, only in a built player.
        Application.Quit();
    }
}
