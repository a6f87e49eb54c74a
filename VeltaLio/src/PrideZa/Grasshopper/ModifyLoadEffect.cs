/*
 * Produces an edited copy of a connection load effect. SolveInstance calls Duplicate on the
 * incoming LoadEffect and works on the result, optionally setting its active and percentage flags.
 * When member ids are supplied, it walks them by index and calls UpdateForce once per entry with
 * that entry's position and the supplied force components. The edited object is always output in a
 * new GH_IdeaLoadEffect, even when no optional input was given.
 */
using Grasshopper.Kernel;
using IdeaParametric.Serialization;
using System;
using System.Collections.Generic;

namespace PrideZa.Grasshopper
{
    public class ModifyLoadEffect : GH_Component
    {
        public ModifyLoadEffect()
          : base("Modify Load Effect", "ModifyLoadEffect",
              "Update Connection Load Effect. Provide a List of the Member, Position and Forces which you want to update.",
              "IDEA StatiCa", " Connection")
        {
        }
        /// <summary>
        /// quarternary without obscure keeps this component visible in the fourth toolbar group.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.quarternary;

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Load Effect", "L", "Load Effect to Update", GH_ParamAccess.item);
            pManager.AddBooleanParameter("Active", "A", "[Not Implemented] Choose whether to deactivate the Load Effect", GH_ParamAccess.item);
            pManager.AddBooleanParameter("Percentage", "P", "Change the Load Effect to a Percantage Load Effect", GH_ParamAccess.item);
            pManager.AddIntegerParameter("Member Id", "Id", "Id of Member", GH_ParamAccess.list);
            // Positions are integers here; SolveInstance casts each one straight to the Position
            // enum.
            pManager.AddIntegerParameter("Position", "P", "Position of Load Effect", GH_ParamAccess.list);
            pManager.AddNumberParameter("N", "N", "List of Axial Forces at the corresponding Postions", GH_ParamAccess.list);
            // Vy and Vz feed the effectQy and effectQz actions, matching the Qy and Qz outputs of
            // the deconstruct component.
            pManager.AddNumberParameter("Vy", "Vy", "List of Vy Shear Forces at the corresponding Postions", GH_ParamAccess.list);
            pManager.AddNumberParameter("Vz", "Vz", "List of Vz Shear Forces at the corresponding Postions", GH_ParamAccess.list);
            pManager.AddNumberParameter("Mx", "Mx", "List of Mx Moment Forces at the corresponding Postions", GH_ParamAccess.list);
            pManager.AddNumberParameter("My", "My", "List of My Moment Forces at the corresponding Postions", GH_ParamAccess.list);
            pManager.AddNumberParameter("Mz", "Mz", "List of Mz Moment Forces at the corresponding Postions", GH_ParamAccess.list);

            // Every input except the load effect is optional, so any subset of flags and force
            // components may be wired.
            pManager[1].Optional = true;
            pManager[2].Optional = true;
            pManager[3].Optional = true;
            pManager[4].Optional = true;
            pManager[5].Optional = true;
            pManager[6].Optional = true;
            pManager[7].Optional = true;
            pManager[8].Optional = true;
            pManager[9].Optional = true;
            pManager[10].Optional = true;
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Load Effect", "E", "Updated Load Effect to apply to Modify Connection", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GH_IdeaLoadEffect lE = null;
            if (DA.GetData(0, ref lE))
            {
                // Edits go to the object returned by Duplicate, never to lE.Value directly.
                LoadEffect loadEffect = lE.Value.Duplicate();
                
                if (loadEffect != null)
                {
                    bool tempactive = true;
                    // Each flag changes only when its input is wired; the local defaults of true
                    // and false are never written on their own.
                    if(DA.GetData(1, ref tempactive))
                    {
                        loadEffect.isActive = tempactive;
                    }
                    bool tempPerc = false;
                    if(DA.GetData(2, ref tempPerc))
                    {
                        loadEffect.percentageLoad = tempPerc;
                    }
                    List<int> tempIds = new List<int>();
                    List<int> tempPos = new List<int>();

                    List<double> dN = new List<double>();
                    List<double> dQy = new List<double>();
                    List<double> dQz = new List<double>();
                    List<double> dMx = new List<double>();
                    List<double> dMy = new List<double>();
                    List<double> dMz = new List<double>();
                    // Force updates run only when Member Id has data; positions and forces
                    // supplied without ids are ignored.
                    if(DA.GetDataList(3, tempIds))
                    {
                        // The position list is indexed with the same i as the ids, so it must hold
                        // at least as many entries.
                        DA.GetDataList(4, tempPos);
                        if (tempPos.Count < tempIds.Count)
                        {
                            AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Provide a Position for each Member Id.");
                            return;
                        }
                        List<ForceAction> tempActionTypes = new List<ForceAction>();
                        List<double> tempForces = new List<double>();
                        bool actN = false;
                        bool actQy = false;
                        bool actQz = false;
                        bool actMx = false;
                        bool actMy = false;
                        bool actMz = false;
                        // Each act flag records whether that force list was supplied; unsupplied
                        // components are left out of the update rather than sent as zero. A
                        // supplied list must be at least as long as the id list, since it is read
                        // at index i.
                        if(DA.GetDataList(5, dN))
                        {
                            actN = true;
                        }
                        if(DA.GetDataList(6, dQy))
                        {
                            actQy = true;
                        }
                        if(DA.GetDataList(7, dQz))
                        {
                            actQz = true;
                        }
                        if(DA.GetDataList(8, dMx))
                        {
                            actMx = true;
                        }
                        if(DA.GetDataList(9, dMy))
                        {
                            actMy = true;
                        }
                        if(DA.GetDataList(10, dMz))
                        {
                            actMz = true;
                        }
                        // Example: ids [3], positions [0], N [10] and My [5], with the other lists
                        // empty, give action types [effectN, effectMy] and forces [10, 5], then
                        // UpdateForce(3, (Position)0, those lists). Actions are always added in N,
                        // Qy, Qz, Mx, My, Mz order, each paired with the force at the same index.
                        for (int i = 0; i < tempIds.Count; i++)
                        {
                            int tempId = tempIds[i];
                            int tempPo = tempPos[i];
                            tempActionTypes = new List<ForceAction>();
                            tempForces = new List<double>();
                            if (actN)
                            {
                                tempActionTypes.Add(ForceAction.effectN);
                                tempForces.Add(dN[i]);
                            }
                            if (actQy)
                            {
                                tempActionTypes.Add(ForceAction.effectQy);
                                tempForces.Add(dQy[i]);
                            }
                            if (actQz)
                            {
                                tempActionTypes.Add(ForceAction.effectQz);
                                tempForces.Add(dQz[i]);
                            }
                            if (actMx)
                            {
                                tempActionTypes.Add(ForceAction.effectMx);
                                tempForces.Add(dMx[i]);
                            }
                            if (actMy)
                            {
                                tempActionTypes.Add(ForceAction.effectMy);
                                tempForces.Add(dMy[i]);
                            }
                            if (actMz)
                            {
                                tempActionTypes.Add(ForceAction.effectMz);
                                tempForces.Add(dMz[i]);
                            }
                            loadEffect.UpdateForce(tempId, (Position)tempPo,tempActionTypes, tempForces);
                        }
                    }
                    // The output is set whenever a LoadEffect was read, even if nothing in it
                    // changed.
                    DA.SetData(0, new GH_IdeaLoadEffect(loadEffect));
                }
            }
        }
        
        protected override System.Drawing.Bitmap Icon
        {
            get { return VeltaLio.Properties.Resources.load_edit; }
        }
        public override Guid ComponentGuid => new Guid("{9083bb93-ee06-4ac3-afd9-2247b1413bb7}");
    }
}
