namespace NorriDor
{
    /// <summary>
    /// The MAUI application: one window showing the main page.
    /// </summary>
    public class App : Application
    {
        protected override Window CreateWindow(IActivationState activationState) => new Window(new MainPage());
    }
}
