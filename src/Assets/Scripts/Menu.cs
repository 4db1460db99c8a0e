/*
 * Sets the menu ball moving, quits on Escape, and loads the scene for single or multiplayer setup.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Menu : MonoBehaviour
{

    public Rigidbody2D oRigidbody2D;


    void Start()
    {
        //Metodo para bola de lance.
        oRigidbody2D.velocity = new Vector2(400, 400) * Time.deltaTime;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKey(KeyCode.Escape))
        {
            Application.Quit();
        }    
    }

    /// <summary>
    /// Single player goes through level selection, and multiplayer through name entry.
    /// </summary>
    public void SinglePlayer()
    {
        SceneManager.LoadScene("SelectLevel");
    }

    public void MultiPlayer()
    {
        SceneManager.LoadScene("NameGamer");
    }
}
