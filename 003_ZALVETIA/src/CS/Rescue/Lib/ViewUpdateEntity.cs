using CS.Base.Doc;
using CS.Math3D;

namespace CS.Rescue.Lib
{
    /// <summary>
    /// The simulator's main camera (entity 1000) as the Rescue program drives it: the overhead
    /// view of the field FieldID, and nudging the global-camera window.
    /// </summary>
    public class ViewUpdateEntity : BRASAREL_MainCamera
    {
        public int FieldID = 1;

        const float LookStep = 0.02f;

        public ViewUpdateEntity()
        {
            CreateFixEntity(1000);
        }

        /// <summary>
        /// Puts the main camera at the saved overhead pose of the current field; without one,
        /// above the field looking at its centre.
        /// </summary>
        public void UpdateCameraView()
        {
            MapPara mp = CSRS_Help.GetMapPara();
            MyVector3 eye = FieldID == 2 ? mp.OverheadCamPosition2 : mp.OverheadCamPosition1;
            MyVector3 at = FieldID == 2 ? mp.OverheadCamLookAt2 : mp.OverheadCamLookAt1;
            if (eye.Y < 0.01f)
            {
                FieldDesigner f = FieldID == 2 ? AllEntities.Field2 : AllEntities.Field1;
                Vector3 c = f == null ? new Vector3(0, 0, FieldID == 2 ? 10 : 0) : f.Position;
                float w = f == null ? 3.6f : f.field_info.Dimension.X;
                SetCamView(new Vector3(c.X, c.Y + w, c.Z - w * 0.6f), c);
                return;
            }
            SetCamView(new Vector3(eye.X, eye.Y, eye.Z), new Vector3(at.X, at.Y, at.Z));
        }

        void MoveCamWindow(float dx, float dy)
        {
            MainCamWindowPara p = CSRS_Help.GetMainCamWindowPara();
            p.CamPara.X += dx;
            p.CamPara.Y += dy;
            CSRS_Help.SetMainCamWindowPara(p);
        }

        public void LookXP() { MoveCamWindow(LookStep, 0); }
        public void LookXN() { MoveCamWindow(-LookStep, 0); }
        public void LookYP() { MoveCamWindow(0, LookStep); }
        public void LookYN() { MoveCamWindow(0, -LookStep); }
    }
}
