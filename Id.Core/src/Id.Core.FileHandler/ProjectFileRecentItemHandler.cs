/*
 * Event signature that carries a ProjectFileRecentMenuItemArg to its subscribers.
 */
namespace Id.Core.FileHandler
{
    public delegate void ProjectFileRecentItemHandler(object sender, ProjectFileRecentMenuItemArg e);
}
