/*
 * Seven wizard routes, and CreateNewServer is zero, so it is the default route.
 */
namespace RennoVo
{
    public enum WizardRoute { CreateNewServer, UpdateExistingServer, ServerTest, EditServerProfile, EditServerConfiguration, UserManagement, LinkGenerator }
}
