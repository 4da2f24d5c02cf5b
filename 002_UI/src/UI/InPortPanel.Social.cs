/*
 * Button handlers for the port panel's social entries: each one loads a scene, shows a panel and
 * calls its Init right away, or sets a flag on the port scene.
 */
namespace UI
{
    public partial class InPortPanel
    {
        public void OnClickPlunder()
        {
            // A new default Option is passed on every tap, so no choice from an earlier visit
            // carries over.
            SceneManager.Instance.LoadScene<Scene.PlunderScene>(new Scene.PlunderScene.Option());
        }

        public void OnClickColosseum()
        {
            UIManager.Instance.Show<ColosseumInfoPanel>().Init();
        }

        public void OnClickMail()
        {
            UIManager.Instance.Show<Mail.MailPanel>().Init();
        }

        /// <summary>
        /// The harbour opens the guild chat on its next frame.
        /// </summary>
        public void OnClickChatting()
        {
            Scene.PortScene.Instance.OnChatting = true;
        }
    }
}
