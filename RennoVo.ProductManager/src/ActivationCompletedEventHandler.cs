namespace RennoVo.ProductManager
{
    public delegate void ActivationCompletedEventHandler(object sender, ActivationCompletedEventArgs e);
}
