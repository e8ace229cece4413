/*
 * Pairs the layout model with a text colour for header views.
 */
namespace GALREVAN.PortalModules.LayoutEcommerce.Models
{
    public class HeaderInformationViewModel
    {
        public LayoutEcommerceViewModel LayoutEcommerceViewModel { get; set; }
        public string ColorText { get; set; }
    }
}
