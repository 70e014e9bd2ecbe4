using UnityEngine;

/// <summary>
/// Live is 1 and Staging is 2, so 0 is not a valid environment.
/// </summary>
public enum BuildEnvironment {Live = 1, Staging} //Live is 1, Staging is 2
