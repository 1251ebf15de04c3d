// The touch area of a hero model preview, handed to Utils.LoadModelReview with the model.
public class ModelPreviewCollider
{
}
