using PrideZa.IOM2Rhino.Interfaces;
using PrideZa.IOM2Rhino.OpenModelRS;
using PrideZa.IOM2Rhino.RhinoObjects;
using PrideZa.IOM2Rhino.RhinoObjects.Enums;
using SyneLin.OpenModel.Result;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.IOM2Rhino
{
#if NETFRAMEWORK
    public class RhinoModelResult : IIomSerializable, IIomSaveFile
    {
        private readonly RhinoModel _model;
        private OpenModelResult _result;

        /// <summary>
        /// By element means node results. 
        /// </summary>
        public bool ByElement = false;
        public ResultLocalSystemType LocalSystemType;
        private Dictionary<int, RhinoMemberResult> _resultStorage;

        public AbsoluteRelative AbsoluteRelative = AbsoluteRelative.Relative;

        public RhinoModelResult() { }

        public OpenModelResult Result
        {
            get
            {
                if (_result == null)
                {
                    BuildResults();
                }

                return _result;
            }
        }

        public RhinoModelResult(string filepath) 
        {
            _result = OpenModelResult.LoadFromXmlFile(filepath);
        }



        /// <summary>
        /// Constructor for the INITIAL IDEA StatiCa result constructor.
        /// </summary>
        /// <param name="referenceModel"></param>
        /// <param name="byElements"></param>
        /// <param name="localSystem"></param>
        public RhinoModelResult(RhinoModel referenceModel, bool byElements, ResultLocalSystemType localSystem, AbsoluteRelative absoluteRelative)
        {
            _model = referenceModel;
            _resultStorage = new Dictionary<int, RhinoMemberResult>();
            ByElement = byElements;
            LocalSystemType = localSystem;
            AbsoluteRelative = absoluteRelative;
        }

        /// <summary>
        /// The result's member results, if any, are read into the storage as references by id, so that a
        /// copy keeps them when it takes new ones.
        /// </summary>
        public RhinoModelResult(OpenModelResult result)
        {
            _resultStorage = new Dictionary<int, RhinoMemberResult>();
            foreach (ResultOnMember member in result?.ResultOnMembers.SelectMany(x => x.Members) ?? Enumerable.Empty<ResultOnMember>())
            {
                ByElement = member.Member.MemberType == MemberType.Element;
                LocalSystemType = member.LocalSystemType;
                var sections = member.Results.OfType<ResultOnSection>().ToList();
                AbsoluteRelative = sections.Select(x => x.AbsoluteRelative).FirstOrDefault();
                var forces = sections.SelectMany(x => x.Results.OfType<ResultOfInternalForces>().Select(f => (x.Position, f)));
                foreach (var loading in forces.GroupBy(x => x.f.Loading.Id))
                {
                    AddorUpdateMemberLoadingResult(new RhinoMemberLoadingResult(
                        new RhinoReferenceElement("Member1D", member.Member.Id.ToString(), ReferenceType.Id),
                        new RhinoReferenceElement("LoadCase", loading.Key.ToString(), ReferenceType.Id),
                        loading.Select(x => x.Position).ToList(), loading.Select(x => x.f.N).ToList(), loading.Select(x => x.f.Qy).ToList(),
                        loading.Select(x => x.f.Qz).ToList(), loading.Select(x => x.f.Mx).ToList(), loading.Select(x => x.f.My).ToList(), loading.Select(x => x.f.Mz).ToList()));
                }
            }
            // Set after the storage is read, so that the result saves as it was read until more are added.
            _result = result;
        }

        public RhinoModelResult(RhinoModelResult rhinoModelResult)
        {
            _resultStorage = new Dictionary<int, RhinoMemberResult>(rhinoModelResult._resultStorage.ToDictionary(entry => entry.Key, entry => new RhinoMemberResult { MemberRef = entry.Value.MemberRef, _memberLoadingStorage = new Dictionary<int, RhinoMemberLoadingResult>(entry.Value._memberLoadingStorage) }));
            _model = rhinoModelResult._model;
            ByElement = rhinoModelResult.ByElement;
            LocalSystemType = rhinoModelResult.LocalSystemType;
            AbsoluteRelative = rhinoModelResult.AbsoluteRelative;
        }

        public void AddorUpdateMemberLoadingResult(RhinoMemberLoadingResult memberResult)
        {
            _result = null;
            int memberRef = memberResult.MemberRef.SetReferenceElementId(_model);
            int caseRef = memberResult.CaseRef.SetReferenceElementId(_model);
            if (_resultStorage.ContainsKey(memberRef))
            {
                if (_resultStorage[memberRef]._memberLoadingStorage.ContainsKey(caseRef))
                {
                    _resultStorage[memberRef]._memberLoadingStorage[caseRef] = memberResult;
                }
                else
                    _resultStorage[memberRef]._memberLoadingStorage.Add(caseRef, memberResult);
            }
            else
                _resultStorage.Add(memberRef, new RhinoMemberResult(new List<RhinoMemberLoadingResult> { memberResult }));

        }

        public List<RhinoMemberResult> GetMemberResults()
        {
            return _resultStorage.Values.ToList();
        }

        public void BuildResults()
        {
            // create resultsOnMember and common data!
            var t = new OpenModelResult();
            t.ResultOnMembers = new List<ResultOnMembers>();
            ResultOnMembers resultOnMembers = new ResultOnMembers();


            //create resultOnMembers

            foreach (var key in _resultStorage.Keys)
            {
                var resultOnMemberFiltered = _resultStorage[key];
                var resultOnMember = CreateResultOnMember(resultOnMemberFiltered, key, AbsoluteRelative);

                resultOnMembers.Members.Add(resultOnMember);
            }

            t.ResultOnMembers.Add(resultOnMembers);
            _result = t;
        }

        private ResultOnMember CreateResultOnMember(RhinoMemberResult resultOnMember, int memberRef, AbsoluteRelative absoluteRelative)
        {
            ResultOnMember tempResultOnMember = new ResultOnMember(new Member()
            {
                MemberType = ByElement ? MemberType.Element : MemberType.Member,
                Id = memberRef,
            }, ResultType.InternalForces) 
            { 
                LocalSystemType = LocalSystemType
            };

            int nLoadingResults = resultOnMember._memberLoadingStorage.Count;
            List<int> Keys = resultOnMember._memberLoadingStorage.Keys.ToList();
            var Positions = resultOnMember._memberLoadingStorage.First().Value._locationResults.Select(x => x.Pos).ToList();

            for (int i = 0; i < Positions.Count; i++)
            {
                double positionRatio = Positions[i];
                ResultOnSection sectionResult = new ResultOnSection()
                {
                    AbsoluteRelative = absoluteRelative,
                    Position = positionRatio,
                };

                for (int j = 0; j < nLoadingResults; j++)
                {
                    var forces = resultOnMember._memberLoadingStorage[Keys[j]]._locationResults[i];

                    ResultOfInternalForces ifResults = new ResultOfInternalForces()
                    {
                        Loading = new ResultOfLoading()
                        {
                            Id = Keys[j],
                            LoadingType = LoadingType.LoadCase
                        }
                    };

                    ifResults.Loading.Items.Add(new ResultOfLoadingItem()
                    {
                        Coefficient = 1
                    });

                    ifResults.N = forces.Results[0];
                    ifResults.Qy = forces.Results[1];
                    ifResults.Qz = forces.Results[2];
                    ifResults.Mx = forces.Results[3];
                    ifResults.My = forces.Results[4];
                    ifResults.Mz = forces.Results[5];

                    sectionResult.Results.Add(ifResults);
                }

                tempResultOnMember.Results.Add(sectionResult);
            }
            return tempResultOnMember;
        }
        public string DeserializeXML()
        {
            return XmlTools.ToXmlString(Result);
        }

        public string DeserializeJson()
        {
            throw new NotImplementedException();
        }

        public void SerializeXML(string XMLstring)
        {
            throw new NotImplementedException();
        }

        public void SerializeJson(string JSONstring)
        {
            throw new NotImplementedException();
        }

        public string SaveFile(string path)
        {
            if (Result.SaveToXmlFile(path))
            {
                return path;
            }
            return "Error saving to" + path;
        }

        public override string ToString()
        {
            return typeof(OpenModelResult).Name;
        }
    }

    public class ResultOnMemberWrapper : ConItemWrapper<ResultOnMember>
    {
        public ResultOnMemberWrapper(ResultOnMember data)
        {
            Item = data;
        }
    }

    public class RhinoMemberResult : OpenModelObject<ResultOnMemberWrapper>
    {
        internal Dictionary<int, RhinoMemberLoadingResult> _memberLoadingStorage;
        internal RhinoReferenceElement MemberRef;

        public RhinoMemberResult()
        {
            _memberLoadingStorage = new Dictionary<int, RhinoMemberLoadingResult>();
        }

        public RhinoMemberResult(List<RhinoMemberLoadingResult> memberLoadCaseResults) : this()
        {
            MemberRef = memberLoadCaseResults[0].MemberRef;

            foreach (RhinoMemberLoadingResult memberLoadCaseResult in memberLoadCaseResults)
            {
                AddorUpdateMemberCaseResult(memberLoadCaseResult);
            };
        }


        public void AddorUpdateMemberCaseResult(RhinoMemberLoadingResult memberLoadCaseResult)
        {
            if (_memberLoadingStorage.ContainsKey(memberLoadCaseResult.CaseRef.Id))
            {
                _memberLoadingStorage[memberLoadCaseResult.CaseRef.Id] = memberLoadCaseResult;
            }
            else
                _memberLoadingStorage.Add(memberLoadCaseResult.CaseRef.Id, memberLoadCaseResult);
        }

        public override void BakeToRhino(Rhino.RhinoDoc doc, RhinoImportOptions options)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// XML of the Open Model object the wrapper holds.
        /// </summary>
        public override string DeserializeXML()
        {
            return XmlTools.ToXmlString(IomObject.Item);
        }

        public override string DefaultPrefix()
        {
            throw new NotImplementedException();
        }

        public override object Duplicate()
        {
            throw new NotImplementedException();
        }

        public override string ToString()
        {
            return $"{typeof(ResultOnMember).Name} (Id={MemberRef.Id} Name={MemberRef.Name})";
        }
    }

    public class RhinoMemberLoadingResult
    {
        internal RhinoReferenceElement MemberRef;
        internal RhinoReferenceElement CaseRef;

        internal List<MemberLocationResult> _locationResults;

        public RhinoMemberLoadingResult() { }

        public RhinoMemberLoadingResult(RhinoReferenceElement memberRefElement, 
            RhinoReferenceElement loadCaseRefElement,  
            List<double> positions,
            List<double> axial, List<double> shearMaj, List<double> shearMin, List<double> torsion, List<double> momentMaj, List<double> momentMin)
        {
            MemberRef = memberRefElement;
            CaseRef = loadCaseRefElement;
            _locationResults = new List<MemberLocationResult>();
            List<List<double>> comparableLists = new List<List<double>>() { axial, shearMaj, shearMin, torsion, momentMaj, momentMin };

            int nSectionResults = positions.Count;
            for (int i = 0; i < comparableLists.Count; i++)
            {
                if (comparableLists[i].Count != nSectionResults)
                {
                    throw new Exception("A force output result does not match number of positions provided");
                }
            }

            for (int i = 0; i < positions.Count; i++)
            {
                _locationResults.Add(new MemberLocationResult(positions[i], axial[i], shearMaj[i], shearMin[i], torsion[i], momentMaj[i], momentMin[i]));
            }

        }
    }

    public class MemberLocationResult
    {
        internal double Pos;
        internal double[] Results;

        public MemberLocationResult() { }

        public MemberLocationResult(double pos, double Fx, double Fy, double Fz, double Mx, double My, double Mz)
        {
            Pos = pos;
            Results = new double[] { Fx, Fy, Fz, Mx, My, Mz };
        }
    }
#endif
}
