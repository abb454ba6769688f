/*
 * Event signature that carries ProjectFileHandlerEventArgs to its subscribers.
 */
namespace Id.Core.FileHandler
{
    public delegate void ProjectFileHandler(object sender, ProjectFileHandlerEventArgs e);
}
