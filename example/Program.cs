UnityEngine.SceneManagement.SceneManager.LoadScene(0);
