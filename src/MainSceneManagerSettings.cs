using System;

/// <summary>
/// Settings of the main scene manager; it has none yet.
/// </summary>
[Serializable]
public class MainSceneManagerSettings
{
}
