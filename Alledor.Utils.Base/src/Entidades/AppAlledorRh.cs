/*
 * Holds whether an HR web application is enabled, and where it sits on disk.
 */
namespace Alledor.Utils.Base.Entidades
{
    public class AppAlledorRh
    {
        public bool Habilitada { get; set; }

        public string CaminhoFisico { get; set; }
    }
}
