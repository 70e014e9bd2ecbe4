using UnityEngine;

/// <summary>
/// The slot machine's pay table dialog; the slot screen only refers to it.
/// </summary>
public class ePayTableDlg : MonoBehaviour
{
}
