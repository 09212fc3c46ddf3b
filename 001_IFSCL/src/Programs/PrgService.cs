/*
 * Each Service adds itself to a shared static list when constructed. PrgServices creates three as
 * static fields, so they are listed once that class is initialized.
 */
using System.Collections.Generic;
using UnityEngine;
using IFSCL.VirtualWorld;
using static IFSCL.MSG;


namespace IFSCL.Programs {
    public class Service{

        public Service(ServiceType _serviceType){
            serviceType = _serviceType;
            liste.Add(this);
        }

        public static List<Service> liste = new List<Service>();
        ServiceType serviceType;
        bool state = true;
    }

    public class PrgServices : ProgramsF
    {
        public static Service lyokoConnectOnBoot = new Service(ServiceType.lyokoConnectOnBoot);
        public static Service linkCloseOnVirtComplete = new Service(ServiceType.linkCloseOnVirtComplete);
        public static Service superscanCloseOnTowerDeactivated = new Service(ServiceType.superscanCloseOnTowerDeactivated);
    }

}
