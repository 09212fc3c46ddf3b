// Stand-in for the engine's user-reporting sample script: it holds the report being made and whether one is being created or submitted; nothing is sent.
using Unity.Cloud.UserReporting;
using UnityEngine;

namespace Unity.Cloud.UserReporting
{
    public class UserReport { }
}

public class UserReportingScript : MonoBehaviour
{
    public static UserReportingScript instance;
    public bool isCreatingUserReport;
    bool isSubmitting;
    public UserReport CurrentUserReport { get; private set; }
    public bool IsSubmitting() => isSubmitting;
    void Awake() => instance = this;
}
